namespace WK.Windows.Forms.Validators
{
    using System.Collections.Generic;

    public class BaseValidatorCollection : List<BaseValidator>
    {
    }
}
