namespace WK.Windows.Forms
{
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>A text box for a decimal value, shown with its number of decimal places.</summary>
    public class WKValorTextBox : TextBox
    {
        private static readonly CultureInfo Cultura = CultureInfo.GetCultureInfo("pt-BR");

        public byte CasasDecimais { get; set; } = 2;

        /// <summary>Whether only whole numbers are entered.</summary>
        public bool SomenteInteiros { get; set; }

        public int MaximoInteiros { get; set; } = 14;

        public decimal Valor
        {
            get { return Conversao.ParaDecimal(Text); }
            set { Text = value.ToString("N" + CasasDecimais, Cultura); }
        }

        protected override void OnLeave(System.EventArgs e)
        {
            Valor = Valor;
            // A rule of a Leave handler that refuses (WKException) is told to the person, not left to end the program.
            try
            {
                base.OnLeave(e);
            }
            catch (WKException ex)
            {
                MessageBox.Show(FindForm(), ex.Message, WK.Windows.WinApp.Current?.Titulo ?? string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
