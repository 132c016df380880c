namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A third party of the open company, typed by its id.</summary>
    public class TerceiroTextBox : WKTextBox
    {
        public ushort IdTerceiro
        {
            get { return (ushort) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }
    }
}
