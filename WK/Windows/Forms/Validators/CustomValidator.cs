namespace WK.Windows.Forms.Validators
{
    /// <summary>A rule that the form writes in its CustomValidation handler; the handler may change the message.</summary>
    public class CustomValidator : BaseValidator
    {
        public event CustomValidationEventHandler CustomValidation;

        public override bool Valida()
        {
            var e = new CustomValidationEventArgs(ErrorMessage);
            try
            {
                CustomValidation?.Invoke(this, e);
            }
            catch (WKConsistenciaException ex)
            {
                // A rule that throws refuses the record with its message.
                e.IsValid = false;
                e.ErrorMessage = ex.Message;
            }
            if (!e.IsValid)
                ErrorMessage = e.ErrorMessage;
            return e.IsValid;
        }
    }
}
