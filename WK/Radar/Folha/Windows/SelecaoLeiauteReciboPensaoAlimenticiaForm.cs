namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "RPA"); the filter it leaves is a FiltroDocumentoPensaoAlimenticia.</summary>
    public class SelecaoLeiauteReciboPensaoAlimenticiaForm : SelecaoLeiauteForm<FiltroDocumentoPensaoAlimenticia>
    {
        public SelecaoLeiauteReciboPensaoAlimenticiaForm(bool opcao1, bool opcao2, bool opcao3) : base("RPA")
        {
        }
    }
}
