namespace WK.Radar.Windows
{
    using System.Windows.Forms;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a municipality of the suite's tables, by id.</summary>
    public class MunicipioTextBox : F4TextBox
    {
        public ComboBox EstadosComboBox { get; set; }

        public ushort IdMunicipio
        {
            get { return Conversao.ParaUshort(Text); }
            set { Text = value == 0 ? string.Empty : value.ToString(); }
        }

        protected override string Descricao(int id)
        {
            var municipio = Repositorio.Le<Municipio>(0, id);
            return municipio == null ? null : municipio.Nome + "/" + municipio.Uf;
        }
    }
}
