namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>A registered third party of Empresa, typed by its code, among those its Filtro offers; "..." lists them.</summary>
    public class TerceiroTextBox : F4TextBox
    {
        private TerceiroFiltro filtro;

        public ushort IdTerceiro
        {
            get { return (ushort) IdSelecionado; }
            set { IdSelecionado = value; }
        }

        /// <summary>Which third parties the box offers.</summary>
        public TerceiroFiltro Filtro
        {
            get { return filtro; }
            set { filtro = value; UpdateLabelText(); }
        }

        public List<object> ObjetosSelecionados { get; } = new List<object>();

        /// <summary>The third party typed (the full record of its kind), null where none.</summary>
        public Terceiro TerceiroSelecionado => IdTerceiro == 0 ? null : new TerceiroBiz(Empresa).Le(IdTerceiro) as Terceiro;

        private AbreEmpresaResult empresa;

        /// <summary>The company whose third parties are looked up: the open one unless another is set.</summary>
        public AbreEmpresaResult Empresa
        {
            get { return empresa ?? RadarInstance.EmpresaAtual; }
            set { empresa = value; UpdateLabelText(); }
        }

        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() =>
            new TerceiroBiz(Empresa).Busca().OfType<Terceiro>().Where(Oferece).Select(t => ((long) t.Codigo, t.Nome, (long) t.Id));

        /// <summary>
        /// Whether the filter offers the third party: with a kind named in TipoTerceiro, those of that
        /// kind (health professionals of TipoSegurancaTrabalhador too); else, with flags, those of a
        /// kind flagged (a work cooperative) and those of a trait flagged and registered as one of
        /// TiposInscricao, where given: StatusINSS an individual contributor or rural producer,
        /// Empregado a plain third party registered by CPF, Juridica one registered by CNPJ
        /// (CondicaoPagamento and AtivoFixo name data the payroll does not keep).
        /// </summary>
        private bool Oferece(Terceiro terceiro)
        {
            var tipos = Filtro?.TipoTerceiro ?? TipoTerceiro.Nenhum;
            var tipo = terceiro.GetTipoTerceiro();
            var especie = tipos & (TipoTerceiro) 0xFFFF;
            if (especie != TipoTerceiro.Nenhum)
                return tipo == especie && (!(terceiro is SaudeSegurancaTrabalhador saude) || saude.TipoSeguranca == Filtro.TipoSegurancaTrabalhador);
            if (tipos == TipoTerceiro.Nenhum || (tipo & tipos) != TipoTerceiro.Nenhum)
                return true;
            var inscricao = terceiro.TipoInscricao;
            bool traco = tipos.HasFlag(TipoTerceiro.StatusINSS) && (terceiro is ContribuinteIndividual || terceiro is ProdutorRural)
                || tipos.HasFlag(TipoTerceiro.Empregado) && tipo == TipoTerceiro.Nenhum && inscricao == TipoInscricao.CPF
                || tipos.HasFlag(TipoTerceiro.Juridica) && inscricao == TipoInscricao.CNPJ;
            return traco && (Filtro.TiposInscricao == null || Filtro.TiposInscricao.Contains(inscricao));
        }
    }
}
