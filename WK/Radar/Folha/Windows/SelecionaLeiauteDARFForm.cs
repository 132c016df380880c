namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "DRF"); the filter it leaves is a FiltroIRRF.</summary>
    public class SelecionaLeiauteDARFForm : SelecaoLeiauteForm<FiltroIRRF>
    {
        public SelecionaLeiauteDARFForm(TipoDARF tipoDarf, bool opcao2) : base("DRF")
        {
        }

        public FiltroIRRF FiltroIRRF => Filtro;
    }
}
