namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    public class WKTextBox : TextBox
    {
        /// <summary>Only digits may be typed.</summary>
        public bool Numerico { get; set; }

        /// <summary>Whether the box holds a value (a required field is filled): by default, any text.</summary>
        public virtual bool Informado => Text.Trim().Length > 0;

        /// <summary>Puts a "..." button beside the box that runs the handler (the record's history).</summary>
        public void AtivaExibicaoHistorico(System.EventHandler exibe)
        {
            var button = new WKButton { Name = Name + "HistoricoButton", Text = "...", Size = new System.Drawing.Size(24, Height + 2), Anchor = Anchor, TabStop = false };
            button.Click += exibe;
            System.EventHandler posiciona = (s, e) =>
            {
                button.Location = new System.Drawing.Point(Right + 2, Top - 1);
                if (Parent != null && button.Parent != Parent)
                    Parent.Controls.Add(button);
            };
            ParentChanged += posiciona;
            LocationChanged += posiciona;
            posiciona(this, System.EventArgs.Empty);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Numerico && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
