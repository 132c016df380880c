namespace WK.Windows.Forms.Validators
{
    using System;
    using System.Windows.Forms;

    /// <summary>The control must not show ValorComparacao (such as a list's "(Nenhum)").</summary>
    public class CompareValidator : BaseValidator
    {
        public string ValorComparacao { get; set; }

        public bool CaseSensitive { get; set; }

        public override bool Valida()
        {
            var control = ControlToValidate;
            if (control == null)
                return true;
            string texto = control is ComboBox combo && combo.SelectedItem is Enum valor ? valor.GetDescricao() : control.Text;
            return !string.Equals(texto, ValorComparacao, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
