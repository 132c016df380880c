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

        /// <summary>Mono draws no text in a label lower than a line of its font (the designers' 13 pixels): the label is a line high at least.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) =>
            base.SetBoundsCore(x, y, width, System.Math.Max(height, TextRenderer.MeasureText("X", Font).Height), specified);

        protected override void OnTextChanged(System.EventArgs e)
        {
            toolTip.SetToolTip(this, Text);
            base.OnTextChanged(e);
        }
    }
}
