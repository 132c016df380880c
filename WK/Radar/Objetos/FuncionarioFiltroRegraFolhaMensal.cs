/*
 * Filter rule for the employees a monthly payroll takes. The date range goes to the base rule,
 * while the pay period kind, whether dismissed employees come in, and which rule applies are fixed
 * at construction.
 */
namespace WK.Radar.Objetos
{
    using System;

    /// <summary>The employees a payroll of the days and period kind given takes.</summary>
    public class FuncionarioFiltroRegraFolhaMensal : FuncionarioFiltroRegra
    {
        public FuncionarioFiltroRegraFolhaMensal(DateTime inicio, DateTime fim, TipoPeriodoPagamento periodo, bool incluirDemitidos, TipoRegraFiltroFuncionario regra) : base(inicio, fim)
        {
            Periodo = periodo;
            IncluirDemitidos = incluirDemitidos;
            Regra = regra;
        }

        public TipoPeriodoPagamento Periodo { get; }

        public bool IncluirDemitidos { get; }

        public TipoRegraFiltroFuncionario Regra { get; }
    }
}
