namespace WK.Windows.Forms.Validators
{
    public delegate void CustomValidationEventHandler(object sender, CustomValidationEventArgs e);
}
