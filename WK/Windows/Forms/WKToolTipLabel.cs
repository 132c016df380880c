namespace WK.Windows.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>A label beside a look-up box that shows the description of what was chosen.</summary>
    public class WKToolTipLabel : Label
    {
        public WKToolTipLabel()
        {
        }

        public WKToolTipLabel(IContainer container) : this()
        {
            container?.Add(this);
        }
    }
}
