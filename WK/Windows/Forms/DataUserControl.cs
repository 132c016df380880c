namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>A user control that edits records inside a DataForm.</summary>
    public class DataUserControl : UserControl
    {
        /// <summary>Clears the control's fields; false stops the clearing.</summary>
        protected virtual bool OnLimpaCampos() => true;
    }
}
