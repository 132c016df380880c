namespace WK.Radar.Windows
{
    using System.Linq;

    /// <summary>A postal code in its mask ("#####-###"); CEP holds its digits.</summary>
    public class CEPTextBox : MascaraTextBox
    {
        public CEPTextBox()
        {
            Mascara = "#####-###";
        }

        public string CEP
        {
            get { return new string(Text.Where(char.IsDigit).ToArray()); }
            set
            {
                if (string.IsNullOrEmpty(value))
                    Text = string.Empty;
                else
                    FormataTexto(value, '0');
            }
        }
    }
}
