namespace WK.Radar.Biz.Ocorrencias
{
    using WK.Radar.Objetos;

    /// <summary>An occurrence of one employee in a batch (the company it was opened by, the employee, what failed and why).</summary>
    public class OcorrenciaCalculoException : OcorrenciaException
    {
        public OcorrenciaCalculoException(string empresa, Funcionario funcionario, string message, string detalhes) : base(message, detalhes)
        {
            Empresa = empresa;
            Funcionario = funcionario == null ? string.Empty : funcionario.Codigo + " - " + funcionario.Nome;
        }

        public string Empresa { get; }

        /// <summary>The employee as the occurrences grid shows it ("code - name").</summary>
        public string Funcionario { get; }
    }
}
