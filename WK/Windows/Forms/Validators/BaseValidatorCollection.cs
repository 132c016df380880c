namespace WK.Windows.Forms.Validators
{
    using System.Collections.Generic;

    public class BaseValidatorCollection : List<BaseValidator>
    {
        /// <summary>Drops the validators of the control.</summary>
        public void RemoveControl(System.Windows.Forms.Control control) => RemoveAll(v => v.ControlToValidate == control);

    }
}
