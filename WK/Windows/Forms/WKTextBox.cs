namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    public class WKTextBox : TextBox
    {
        /// <summary>Only digits may be typed.</summary>
        public bool Numerico { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Numerico && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
