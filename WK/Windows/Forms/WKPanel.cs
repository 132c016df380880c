namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    public class WKPanel : Panel
    {
    }
}
