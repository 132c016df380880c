namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>A user control that edits records inside a DataForm.</summary>
    public class DataUserControl : UserControl
    {
        /// <summary>Clears the control's fields; false stops the clearing.</summary>
        protected virtual bool OnLimpaCampos() => true;

        /// <summary>Shows the records the editor gives (MostraRegistros).</summary>
        public virtual void OnMostraRegistros(RegistroEventArgs e)
        {
        }

        /// <summary>Reads the fields back into the edited records (RecuperaRegistros).</summary>
        public virtual void OnRecuperaRegistros(RegistroEventArgs e)
        {
        }
    }
}
