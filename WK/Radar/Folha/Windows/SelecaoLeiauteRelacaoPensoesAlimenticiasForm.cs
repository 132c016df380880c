namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (a Wkrel report: its model is the one the designer named); the filter it leaves is a RelatorioRelacaoPensoesAlimenticiasFiltro.</summary>
    public class SelecaoLeiauteRelacaoPensoesAlimenticiasForm : SelecaoLeiauteForm<RelatorioRelacaoPensoesAlimenticiasFiltro>
    {
        public SelecaoLeiauteRelacaoPensoesAlimenticiasForm(bool opcao1, bool opcao2) : base("")
        {
        }
    }
}
