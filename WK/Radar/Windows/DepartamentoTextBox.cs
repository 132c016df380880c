namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A department of the open company, typed by its number.</summary>
    public class DepartamentoTextBox : WKTextBox
    {
        public int IdDepartamento
        {
            get { return (int) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }
    }
}
