namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>
    /// A box for the id of a record of the suite's tables; its DescricaoLabel shows the record's
    /// description (blank for an id that finds none), and RegistroChanged tells of each change.
    /// </summary>
    public class F4TextBox : WKTextBox
    {
        public Control DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        public IButtonControl AcceptButton { get; set; }

        public event EventHandler RegistroChanged;

        /// <summary>The id typed; an id of zero (no record) shows blank.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value == "0" ? string.Empty : value; }
        }

        /// <summary>Whether the box offers an F4 button.</summary>
        public bool TemBotaoF4 { get; set; } = true;

        /// <summary>The description of the record of that id, null where none.</summary>
        protected virtual string Descricao(int id) => null;

        /// <summary>Raises RegistroChanged.</summary>
        protected virtual void OnRegistroChanged(EventArgs e) => RegistroChanged?.Invoke(this, e);

        /// <summary>Runs when the box's extended ("...") button is clicked.</summary>
        protected virtual void BotaoEstendido_Click(object sender, EventArgs e)
        {
        }

        public void UpdateLabelText()
        {
            if (DescricaoLabel != null)
                DescricaoLabel.Text = RadarInstance.TemEmpresaAberta ? Descricao(Conversao.ParaInt(Text)) ?? string.Empty : string.Empty;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateLabelText();
            OnRegistroChanged(EventArgs.Empty);
        }
    }
}
