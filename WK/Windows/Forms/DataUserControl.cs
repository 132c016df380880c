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

        /// <summary>Reads the control's part back into the records the form's editor reads.</summary>
        public virtual void OnRecuperaRegistros(RegistroEventArgs e)
        {
        }
    }
}
