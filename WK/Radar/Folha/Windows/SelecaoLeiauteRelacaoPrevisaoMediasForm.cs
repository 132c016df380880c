namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (a Wkrel report: its model is the one the designer named); the filter it leaves is a MediaFiltroRelPrevisao.</summary>
    public class SelecaoLeiauteRelacaoPrevisaoMediasForm : SelecaoLeiauteForm<MediaFiltroRelPrevisao>
    {
        public SelecaoLeiauteRelacaoPrevisaoMediasForm(WK.Radar.Relatorio.Leiaute.TipoModelador tipoModelador, bool opcao2, bool opcao3, bool opcao4) : base("")
        {
        }
    }
}
