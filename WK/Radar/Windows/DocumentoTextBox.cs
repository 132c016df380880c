namespace WK.Radar.Windows
{
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a document of the open company, by id (FilialTextBox, where set, names the branch it is for).</summary>
    public class DocumentoTextBox : F4TextBox
    {
        public FilialTextBox FilialTextBox { get; set; }

        public ushort IdFilial { get; set; }

        public ushort IdDocumento
        {
            get { return (ushort) Conversao.ParaUlong(Text); }
            set { Text = value.ToString(); }
        }

        protected override string Descricao(int id) => Repositorio.Le<Documento>(RadarInstance.EmpresaAtual.Id, id)?.Descricao;
    }
}
