namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>A state, typed by its two letters.</summary>
    public class UFTextBox : WKTextBox
    {
        public string EstadoSelecionado
        {
            get { return Text.Trim().ToUpperInvariant(); }
            set { Text = value ?? string.Empty; }
        }
    }
}
