namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>An eSocial worker category (701, 711, ...); CategoriaSEFIP is the SEFIP category it was derived from.</summary>
    public class TipoCategoriaeSocialTextBox : WKTextBox
    {
        public ushort CategoriaeSocial
        {
            get { return (ushort) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        public ushort CategoriaSEFIP { get; set; }
    }
}
