namespace WK.Windows.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>A label that shows a description beside a field, its whole text as a tool tip where it does not fit.</summary>
    public class WKToolTipLabel : Label
    {
        private readonly ToolTip toolTip;

        public WKToolTipLabel()
        {
            AutoEllipsis = true;
            toolTip = new ToolTip();
        }

        public WKToolTipLabel(IContainer container) : this()
        {
            if (container != null)
                toolTip = new ToolTip(container);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            toolTip.SetToolTip(this, Text);
            base.OnTextChanged(e);
        }
    }
}
