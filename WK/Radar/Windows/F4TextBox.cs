namespace WK.Radar.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>
    /// A box where a record of the suite's tables is chosen by its code (the one users see and the
    /// grids show): the record chosen is the one the box offers (Registros, within its filter) of the
    /// code typed, none for a code that names none. Its DescricaoLabel shows the chosen record's
    /// description, RegistroChanged tells that another (or none) was chosen, and F4 or the "..."
    /// button over the box's right edge (BotaoEstendido) opens the list of the records offered to
    /// pick one.
    /// </summary>
    public class F4TextBox : WKTextBox
    {
        private long idAnterior;
        private bool temBotaoF4 = true;

        public F4TextBox()
        {
            BotaoEstendido = new BotaoF4(BotaoEstendido_Click);
        }

        public Control DescricaoLabel { get; set; }

        public bool GeneroMasculino { get; set; }

        public IButtonControl AcceptButton { get; set; }

        public event EventHandler RegistroChanged;

        /// <summary>The code typed; a code of zero (no record) shows blank.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value == "0" ? string.Empty : value; }
        }

        /// <summary>Whether the box offers F4 and its "..." button.</summary>
        public bool TemBotaoF4
        {
            get { return temBotaoF4; }
            set { temBotaoF4 = value; MostraBotao(); }
        }

        /// <summary>The "..." button over the box's right edge.</summary>
        public BotaoF4 BotaoEstendido { get; }

        /// <summary>The records the box offers (within its filter): each one's code, description and id.</summary>
        protected virtual IEnumerable<(long Codigo, string Descricao, long Id)> Registros() => Enumerable.Empty<(long, string, long)>();

        /// <summary>The record offered of the code typed; a zero id where none.</summary>
        private (long Codigo, string Descricao, long Id) Registro =>
            long.TryParse(Text.Trim(), out long codigo) && codigo != 0 && RadarInstance.TemEmpresaAberta ? Registros().FirstOrDefault(r => r.Codigo == codigo) : default;

        /// <summary>The chosen record's id (0: none); setting it shows the code of the record offered of that id, blank where none.</summary>
        protected internal long IdSelecionado
        {
            get { return Registro.Id; }
            set { Text = value == 0 || !RadarInstance.TemEmpresaAberta ? string.Empty : Registros().FirstOrDefault(r => r.Id == value).Codigo.ToString(); }
        }

        /// <summary>Whether the code typed names a record the box offers.</summary>
        public override bool Informado => IdSelecionado != 0;

        /// <summary>Raises RegistroChanged.</summary>
        protected virtual void OnRegistroChanged(EventArgs e) => RegistroChanged?.Invoke(this, e);

        /// <summary>Runs when the box's "..." button is clicked: opens the list of the records offered.</summary>
        protected virtual void BotaoEstendido_Click(object sender, EventArgs e) => Seleciona();

        /// <summary>Opens the list of the records offered; the one picked is typed in the box.</summary>
        public void Seleciona()
        {
            if (!Enabled || ReadOnly || !RadarInstance.TemEmpresaAberta)
                return;
            var registros = Registros().ToArray();
            long id = IdSelecionado;
            using (var form = new SelecaoRegistroForm(registros.Select(r => r.Codigo + " - " + r.Descricao).ToArray(), Array.FindIndex(registros, r => id != 0 && r.Id == id)))
                if (form.ShowDialog(FindForm()) == DialogResult.OK && form.Selecionada >= 0)
                    Text = registros[form.Selecionada].Codigo.ToString();
        }

        /// <summary>Shows the chosen record's description and, where another (or none) is chosen now, raises RegistroChanged.</summary>
        public void UpdateLabelText()
        {
            var registro = Registro;
            if (DescricaoLabel != null)
                DescricaoLabel.Text = registro.Descricao ?? string.Empty;
            if (registro.Id == idAnterior)
                return;
            idAnterior = registro.Id;
            OnRegistroChanged(EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateLabelText();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (TemBotaoF4 && e.KeyCode == Keys.F4)
            {
                Seleciona();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            MostraBotao();
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            MostraBotao();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent == null)
                return;
            Parent.Controls.Add(BotaoEstendido);
            BotaoEstendido.BringToFront();
            PosicionaBotao();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            PosicionaBotao();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PosicionaBotao();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            MostraBotao();
        }

        /// <summary>The button lies over the box's right edge, inside its border, as a sibling (Mono paints a text box over its own children).</summary>
        private void PosicionaBotao() => BotaoEstendido.SetBounds(Right - 19, Top + 2, 17, Height - 4);

        private void MostraBotao() => BotaoEstendido.Visible = TemBotaoF4 && Enabled && !ReadOnly && Visible;
    }
}
