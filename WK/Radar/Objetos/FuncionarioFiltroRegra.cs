namespace WK.Radar.Objetos
{
    using System;

    /// <summary>A rule that says which employees a payroll of the days given takes: those admitted by its end and not dismissed before its start.</summary>
    public abstract class FuncionarioFiltroRegra
    {
        protected FuncionarioFiltroRegra(DateTime inicio, DateTime fim)
        {
            Inicio = inicio;
            Fim = fim;
        }

        public DateTime Inicio { get; }

        public DateTime Fim { get; }

        public virtual bool Aceita(Funcionario funcionario)
            => funcionario.DataAdmissao.Date <= Fim.Date && (funcionario.DataDemissao == null || funcionario.DataDemissao.Value.Date >= Inicio.Date);
    }
}
