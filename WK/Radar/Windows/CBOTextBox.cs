namespace WK.Radar.Windows
{
    using WK.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>An occupation, typed by its CBO code; CBOSelecionado is null while none is typed.</summary>
    public class CBOTextBox : WKTextBox
    {
        public string CodigoCBO
        {
            get { return Text.Trim(); }
            set { Text = value ?? string.Empty; }
        }

        public CBO CBOSelecionado => CodigoCBO.Length == 0 ? null : new CBO { Codigo = CodigoCBO };
    }
}
