namespace WK.Windows.Forms
{
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>A box for a time, "HH:mm"; the hours may pass 23 (then it is not a time of day).</summary>
    public class HoraTextBox : MaskedTextBox
    {
        public Hora HoraValue
        {
            get
            {
                var partes = Text.Split(':').Select(p => int.TryParse(p.Trim(), out int n) ? n : 0).ToArray();
                return new Hora(partes[0], partes.Length > 1 ? partes[1] : 0, 0);
            }
            set { Text = value.ToStringHorasMinutos(); }
        }
    }
}
