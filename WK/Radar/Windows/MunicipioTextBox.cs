namespace WK.Radar.Windows
{
    using System.Windows.Forms;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a municipality of the suite's tables (company 0), by id; MunicipioSelecionado is the one found.</summary>
    public class MunicipioTextBox : F4TextBox
    {
        public ComboBox EstadosComboBox { get; set; }

        public ushort IdMunicipio
        {
            get { return Conversao.ParaUshort(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        public Municipio MunicipioSelecionado => IdMunicipio == 0 ? null : Repositorio.Le<Municipio>(0, IdMunicipio);

        protected override string Descricao(int id)
        {
            var municipio = Repositorio.Le<Municipio>(0, id);
            return municipio == null ? null : municipio.Nome + "/" + municipio.UF;
        }
    }
}
