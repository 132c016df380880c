namespace WK.Windows.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>A tab control; drawn by itself, its tabs show their text.</summary>
    public class WKTabControl : TabControl
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, SystemColors.ControlText);
            base.OnDrawItem(e);
        }
    }
}
