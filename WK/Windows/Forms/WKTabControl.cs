namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    public class WKTabControl : TabControl
    {
    }
}
