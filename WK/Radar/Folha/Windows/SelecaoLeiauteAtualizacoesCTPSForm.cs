namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "CTP"); the filter it leaves is a AnotacaoCTPSFiltro.</summary>
    public class SelecaoLeiauteAtualizacoesCTPSForm : SelecaoLeiauteForm<AnotacaoCTPSFiltro>
    {
        public SelecaoLeiauteAtualizacoesCTPSForm(bool opcao1, bool opcao2) : base("CTP")
        {
        }
    }
}
