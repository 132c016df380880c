namespace WK.Radar.Windows
{
    using WK.Windows.Forms;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A municipality, typed by its number; MunicipioSelecionado is the one found.</summary>
    public class MunicipioTextBox : WKTextBox
    {
        public ushort IdMunicipio
        {
            get { return (ushort) Conversao.ParaUlong(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        public Municipio MunicipioSelecionado => IdMunicipio == 0 ? null : Repositorio.Le<Municipio>(0, IdMunicipio);
    }
}
