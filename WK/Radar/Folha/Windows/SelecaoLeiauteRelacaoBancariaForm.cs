namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (a Wkrel report: its model is the one the designer named); the filter it leaves is a FiltroRelacaoBancaria.</summary>
    public class SelecaoLeiauteRelacaoBancariaForm : SelecaoLeiauteForm<FiltroRelacaoBancaria>
    {
        public SelecaoLeiauteRelacaoBancariaForm(bool opcao1, bool opcao2) : base("")
        {
        }
    }
}
