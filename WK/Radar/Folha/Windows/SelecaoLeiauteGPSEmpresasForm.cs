namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "GPS"); the filter it leaves is a FiltroGPSNormal.</summary>
    public class SelecaoLeiauteGPSEmpresasForm : SelecaoLeiauteForm<FiltroGPSNormal>
    {
        public SelecaoLeiauteGPSEmpresasForm(bool opcao1) : base("GPS")
        {
        }
    }
}
