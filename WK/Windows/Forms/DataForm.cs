namespace WK.Windows.Forms
{
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>A form that edits records through its Editor.</summary>
    public class DataForm : BaseForm
    {
        public RegistroEditor Editor { get; set; }

        /// <summary>Where the form's help (F1) is read from.</summary>
        public ContextHelp ContextHelp { get; } = new ContextHelp();

        /// <summary>The panel that holds the record's fields.</summary>
        public Control DataControlsParent { get; set; }

        /// <summary>Clears the editable text boxes, unless the editor's save was just refused (RegistroEditor.GravacaoRecusada).</summary>
        public virtual void LimpaCampos()
        {
            if (Editor?.GravacaoRecusada != true)
                Limpa(this);
        }

        private void Limpa(Control pai)
        {
            foreach (Control control in pai.Controls)
            {
                if (control is TextBoxBase)
                    LimpaCampoControle(control);
                else if (!(control is WKGrid))
                    Limpa(control);
            }
        }

        /// <summary>Clears one field, where it is editable.</summary>
        protected virtual void LimpaCampoControle(Control controle)
        {
            if (controle is TextBoxBase texto && !texto.ReadOnly)
                texto.Text = string.Empty;
        }

        public void SetFocusIn(Control control)
        {
            if (control != null && control.CanFocus)
                control.Focus();
            ActiveControl = control;
        }

        /// <summary>Focuses the first enabled field, in tab order.</summary>
        public virtual void SetFocusInPrimeiroControle()
        {
            var primeiro = Campos(this).Where(c => c.Enabled && c.Visible && c is TextBoxBase).OrderBy(c => c.TabIndex).FirstOrDefault();
            if (primeiro != null)
                SetFocusIn(primeiro);
        }

        /// <summary>
        /// Mono draws no text in a label lower than a line of its font (the designers' 13 pixels, as
        /// beside the code boxes for the name chosen): such labels within the control are made a line high.
        /// </summary>
        internal static void AjustaRotulos(Control pai)
        {
            foreach (var rotulo in Campos(pai).OfType<Label>().Where(l => !l.AutoSize))
                rotulo.Height = System.Math.Max(rotulo.Height, TextRenderer.MeasureText("X", rotulo.Font).Height);
        }

        /// <summary>The control's controls and all theirs.</summary>
        protected static System.Collections.Generic.IEnumerable<Control> Campos(Control pai)
        {
            foreach (Control control in pai.Controls)
            {
                yield return control;
                foreach (var filho in Campos(control))
                    yield return filho;
            }
        }
    }
}
