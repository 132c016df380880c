namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (a Wkrel report: its model is the one the designer named); the filter it leaves is a FiltroRelacaoGPSPeriodo.</summary>
    public class SelecaoLeiauteRelacaoGPSPeriodoForm : SelecaoLeiauteForm<FiltroRelacaoGPSPeriodo>
    {
        public SelecaoLeiauteRelacaoGPSPeriodoForm(bool opcao1) : base("")
        {
        }
    }
}
