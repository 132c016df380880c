namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A filter box for several CentroCusto ids, separated by commas.</summary>
    public class CentroCustoTextBoxSelecaoMultipla : WKTextBox
    {
    }
}
