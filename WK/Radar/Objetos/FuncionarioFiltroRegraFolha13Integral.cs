namespace WK.Radar.Objetos
{
    using System;

    /// <summary>The employees a monthly (or full 13th salary) payroll of the days given takes.</summary>
    public class FuncionarioFiltroRegraFolha13Integral : FuncionarioFiltroRegra
    {
        public FuncionarioFiltroRegraFolha13Integral(DateTime inicio, DateTime fim) : base(inicio, fim)
        {
        }
    }
}
