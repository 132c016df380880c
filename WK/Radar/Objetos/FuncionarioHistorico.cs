namespace WK.Radar.Objetos
{
    using WK.Radar.Ponto.Objetos;

    /// <summary>An employee's data as of a date; each module's own part of it.</summary>
    public class FuncionarioHistorico
    {
        private readonly Funcionario funcionario;

        public FuncionarioHistorico(Funcionario funcionario)
        {
            this.funcionario = funcionario;
        }

        /// <summary>The module's part of the employee's data (Ponto: FuncionarioPontoInformacaoAdicional), null for others.</summary>
        public object GetInformacaoAdicional(Modulo modulo)
        {
            if (modulo != Modulo.Ponto)
                return null;
            return funcionario.InformacaoAdicionalPonto ?? (funcionario.InformacaoAdicionalPonto = new FuncionarioPontoInformacaoAdicional());
        }
    }
}
