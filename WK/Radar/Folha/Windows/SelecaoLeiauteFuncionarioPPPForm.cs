namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>The layout dialog of its report (its stored layouts: function "PPP"); the filter it leaves is a FiltroPPP.</summary>
    public class SelecaoLeiauteFuncionarioPPPForm : SelecaoLeiauteForm<FiltroPPP>
    {
        public SelecaoLeiauteFuncionarioPPPForm(bool opcao1) : base("PPP")
        {
        }
    }
}
