namespace WK.Windows.Forms.Validators
{
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>Runs its validators in order; the first that fails shows its message, takes the focus, and the form is not valid.</summary>
    public class FormValidator : Component
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BaseValidatorCollection Validators { get; } = new BaseValidatorCollection();

        /// <summary>The message of the last validator that failed.</summary>
        public string ErrorMessage { get; private set; }

        /// <summary>The module the form's rules belong to.</summary>
        public WK.Radar.Modulo Modulo { get; set; }

        public bool IsValid
        {
            get
            {
                ErrorMessage = null;
                foreach (var validator in Validators.Where(v => v.Enabled))
                {
                    var control = validator.ControlToValidate;
                    if (control != null && !control.Enabled)
                        continue;
                    if (validator.Valida())
                        continue;
                    ErrorMessage = validator.ErrorMessage;
                    MessageBox.Show(control?.FindForm(), ErrorMessage, WinApp.Current?.Titulo ?? string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (control != null && control.CanFocus)
                        control.Focus();
                    return false;
                }
                return true;
            }
        }
    }
}
