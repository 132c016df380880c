namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a document of the open company, by id (FilialTextBox, where set, names the branch it is for).</summary>
    public class DocumentoTextBox : F4TextBox
    {
        public FilialTextBox FilialTextBox { get; set; }

        public ushort IdFilial { get; set; }

        public ushort IdDocumento
        {
            get { return (ushort) IdSelecionado; }
            set { IdSelecionado = value; }
        }

        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() =>
            Repositorio.Lista<Documento>(RadarInstance.EmpresaAtual.Id).Select(d => ((long) d.Id, d.Descricao, (long) d.Id));
    }
}
