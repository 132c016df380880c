namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The "..." button over an F4 box's right edge. Its click runs the box's own action (the list
    /// of the records offered) unless a form gives it a Click of its own, which then runs instead
    /// (035 enters there a third party that is not registered).
    /// </summary>
    public class BotaoF4 : Button
    {
        private readonly EventHandler acaoDoBox;
        private EventHandler click;

        public BotaoF4(EventHandler acaoDoBox)
        {
            this.acaoDoBox = acaoDoBox;
            Text = "...";
            TabStop = false;
            FlatStyle = FlatStyle.Flat;
            Padding = Padding.Empty;
            Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 6f);
            Cursor = Cursors.Default;
        }

        public new event EventHandler Click
        {
            add { click += value; }
            remove { click -= value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            (click ?? acaoDoBox)(this, e);
        }
    }
}
