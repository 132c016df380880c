namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box for a person or firm responsible for the company's documents, by its code.</summary>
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
            get { return (ushort) IdSelecionado; }
            set { IdSelecionado = value; }
        }

        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() =>
            Repositorio.Lista<Responsavel>(RadarInstance.EmpresaAtual.Id).Select(r => ((long) r.Codigo, r.Nome, (long) r.Id));
    }
}
