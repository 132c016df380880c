namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (a Wkrel report: its model is the one the designer named); the filter it leaves is a FiltroFeriasInformativo.</summary>
    public class SelecaoLeiauteFeriasForm : SelecaoLeiauteForm<FiltroFeriasInformativo>
    {
        public SelecaoLeiauteFeriasForm(bool opcao1) : base("")
        {
        }
    }
}
