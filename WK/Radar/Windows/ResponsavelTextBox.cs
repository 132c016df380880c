namespace WK.Radar.Windows
{
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a person or firm responsible for the company's documents, by id.</summary>
    public class ResponsavelTextBox : F4TextBox, WK.Windows.Forms.IF4TextBox
    {
        public object ValorSelecionado => IdResponsavel;

        public bool CoordenadorEstagio { get; set; }

        public bool Preposto { get; set; }

        /// <summary>The document the responsible sends (the look-up's scope).</summary>
        public TipoDocumento TipoDocumentoEnvio { get; set; }

        /// <summary>The responsible typed; 0 where none.</summary>
        public ushort IdResponsavel
        {
            get { return (ushort) Conversao.ParaUlong(Text); }
            set { Text = value.ToString(); }
        }

        protected override string Descricao(int id) => Repositorio.Le<Responsavel>(RadarInstance.EmpresaAtual.Id, id)?.Nome;
    }
}
