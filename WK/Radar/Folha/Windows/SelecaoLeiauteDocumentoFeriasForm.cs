namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "DFE"); the filter it leaves is a FeriasFiltro.</summary>
    public class SelecaoLeiauteDocumentoFeriasForm : SelecaoLeiauteForm<FeriasFiltro>
    {
        public SelecaoLeiauteDocumentoFeriasForm(bool opcao1) : base("DFE")
        {
        }
    }
}
