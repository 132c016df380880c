namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a municipality of the suite's tables (company 0), by id; MunicipioSelecionado is the one found.</summary>
    public class MunicipioTextBox : F4TextBox
    {
        public ComboBox EstadosComboBox { get; set; }

        public ushort IdMunicipio
        {
            get { return (ushort) IdSelecionado; }
            set { IdSelecionado = value; }
        }

        public Municipio MunicipioSelecionado => IdMunicipio == 0 ? null : Repositorio.Le<Municipio>(0, IdMunicipio);

        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() =>
            Repositorio.Lista<Municipio>(0).Select(m => ((long) m.Id, m.Nome + "/" + m.UF, (long) m.Id));
    }
}
