namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>A user control that edits records inside a DataForm.</summary>
    public class DataUserControl : UserControl
    {
        /// <summary>Clears the control's fields; false stops the clearing.</summary>
        protected virtual bool OnLimpaCampos() => true;

        /// <summary>Shows the control's part of the records the form's editor shows.</summary>
        public virtual void OnMostraRegistros(RegistroEventArgs e)
        {
        }

        /// <summary>Reads the control's fields back into the edited records.</summary>
        public virtual void OnRecuperaRegistros(RegistroEventArgs e)
        {
        }

        /// <summary>Adds the control's validators to the form's validator.</summary>
        public virtual void SetFormValidator(WK.Windows.Forms.Validators.FormValidator formValidator)
        {
        }
    }
}
