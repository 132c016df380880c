namespace WK.Windows.Forms.Validators
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>A rule on one control; an invalid control makes the form's validator refuse and show ErrorMessage.</summary>
    public abstract class BaseValidator : Component
    {
        public Control ControlToValidate { get; set; }

        public string ErrorMessage { get; set; }

        public bool CustomMessage { get; set; }

        public bool Enabled { get; set; } = true;

        public abstract bool Valida();
    }
}
