namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A job title of the open company, typed by its number.</summary>
    public class CargoTextBox : WKTextBox
    {
        public int IdCargo
        {
            get { return (int) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }
    }
}
