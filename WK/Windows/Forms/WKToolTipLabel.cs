namespace WK.Windows.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>A label that shows a description beside a field, its whole text as a tooltip where it doesn't fit.</summary>
    public class WKToolTipLabel : Label
    {
        public WKToolTipLabel()
        {
            AutoEllipsis = true;
        }

        public WKToolTipLabel(IContainer container) : this()
        {
            container?.Add(this);
        }
    }
}
