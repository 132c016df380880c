namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>The suite's tab control.</summary>
    public class WKTabControl : TabControl
    {
    }
}
