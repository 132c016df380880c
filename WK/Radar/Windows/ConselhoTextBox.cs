namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A professional council, typed by its number.</summary>
    public class ConselhoTextBox : WKTextBox
    {
        public ushort IdConselho
        {
            get { return (ushort) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }
    }
}
