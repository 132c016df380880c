namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>The suite's tab control: owner-drawn tabs show their text.</summary>
    public class WKTabControl : TabControl
    {
        public void SelectFirstTabPage()
        {
            if (TabCount > 0)
                SelectedIndex = 0;
        }

        /// <summary>Enables or disables the fields of the page.</summary>
        public void EnableTab(TabPage page, bool enable)
        {
            foreach (Control control in page.Controls)
                control.Enabled = enable;
        }

        public void EnableTab(int index, bool enable) => EnableTab(TabPages[index], enable);

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, ForeColor);
            base.OnDrawItem(e);
        }
    }
}
