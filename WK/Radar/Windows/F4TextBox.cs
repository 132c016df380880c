namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>
    /// A box for the id of a record of the suite's tables; its DescricaoLabel shows the record's
    /// description (blank for an id that finds none), and RegistroChanged tells of each change.
    /// </summary>
    public abstract class F4TextBox : WKTextBox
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

        /// <summary>The description of the record of that id, null where none.</summary>
        protected abstract string Descricao(int id);

        public void UpdateLabelText()
        {
            if (DescricaoLabel != null)
                DescricaoLabel.Text = RadarInstance.TemEmpresaAberta ? Descricao(Conversao.ParaInt(Text)) ?? string.Empty : string.Empty;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateLabelText();
            RegistroChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
