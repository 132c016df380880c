namespace WK.Windows.Forms.Validators
{
    using System.Windows.Forms;

    /// <summary>The control must hold a value: text, a date or month, a non-zero amount, a chosen item (not a list's "(Nenhum)"), or a code that names a record.</summary>
    public class RequiredFieldValidator : BaseValidator
    {
        public override bool Valida()
        {
            var control = ControlToValidate;
            if (control is WKTextBox texto)
                return texto.Informado;
            if (control is WKValorTextBox valor)
                return valor.Valor != 0m;
            if (control is WK.Radar.Windows.SelecaoFuncionariosControl selecao)
                return selecao.Selecionados.Length > 0;
            if (control is ComboBox combo)
                return combo.SelectedItem is System.Enum item ? item.GetDescricao() != "(Nenhum)" : combo.SelectedIndex >= 0 || combo.Text.Trim().Length > 0;
            return control == null || control.Text.Trim().Length > 0;
        }
    }
}
