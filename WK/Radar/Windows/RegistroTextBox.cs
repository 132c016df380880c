namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A code of a table (FPAS, GPS payment, category, SEFIP occurrence), typed by its number.</summary>
    public class RegistroTextBox : WKTextBox
    {
        public ushort IdRegistroSelecionado
        {
            get { return (ushort) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }
    }
}
