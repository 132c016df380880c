namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A filter box for several Filial ids, separated by commas.</summary>
    public class FilialTextBoxSelecaoMultipla : WKTextBox
    {
    }
}
