namespace WK.Windows.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>A label whose whole text shows as a tool tip when it does not fit.</summary>
    public class WKToolTipLabel : Label
    {
        private readonly ToolTip toolTip;

        public WKToolTipLabel(IContainer container)
        {
            toolTip = new ToolTip(container);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            toolTip.SetToolTip(this, Text);
            base.OnTextChanged(e);
        }
    }
}
