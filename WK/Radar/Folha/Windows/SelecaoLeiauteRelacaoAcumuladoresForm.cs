namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (a Wkrel report: its model is the one the designer named); the filter it leaves is a FiltroRelacaoAcumuladores.</summary>
    public class SelecaoLeiauteRelacaoAcumuladoresForm : SelecaoLeiauteForm<FiltroRelacaoAcumuladores>
    {
        public SelecaoLeiauteRelacaoAcumuladoresForm(bool opcao1, bool opcao2) : base("")
        {
        }
    }
}
