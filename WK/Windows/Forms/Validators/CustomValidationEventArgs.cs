namespace WK.Windows.Forms.Validators
{
    using System;

    public class CustomValidationEventArgs : EventArgs
    {
        public CustomValidationEventArgs(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        public bool IsValid { get; set; } = true;

        public string ErrorMessage { get; set; }
    }
}
