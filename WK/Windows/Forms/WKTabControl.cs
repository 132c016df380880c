namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>The suite's tab control: owner-drawn tabs show their text.</summary>
    public class WKTabControl : TabControl
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, ForeColor);
            base.OnDrawItem(e);
        }
    }
}
