namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A filter box for several Terceiro ids, separated by commas.</summary>
    public class TerceiroTextBoxSelecaoMultipla : WKTextBox
    {
    }
}
