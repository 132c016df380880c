namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>A tab control; drawn by its owner, it writes each tab's text.</summary>
    public class WKTabControl : TabControl
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, ForeColor);
        }
    }
}
