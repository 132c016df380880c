namespace WK.Radar.Folha.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.eSocial;
    using WK.Radar.Biz;
    using WK.Radar.eSocial.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;

    /// <summary>
    /// A box where eSocial events of the types in TiposRegistro, of the head office's branches, are
    /// chosen by their ids; their keys are what GetIdsSelecionados returns.
    /// </summary>
    public class EventoeSocialTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<EventoeSocial>
    {
        private TipoIdentificacaoAmbiente ambiente = TipoIdentificacaoAmbiente.Producao;

        public List<TipoRegistroeSocial> TiposRegistro { get; set; } = new List<TipoRegistroeSocial>();

        /// <summary>The head office whose branches' events are offered; none while null.</summary>
        public Filial Matriz { get; set; }

        public void SetAmbienteeSocial(TipoIdentificacaoAmbiente ambiente) => this.ambiente = ambiente;

        protected override IEnumerable<EventoeSocial> BuscaItens()
        {
            if (Matriz == null || !RadarInstance.TemEmpresaAberta)
                return new EventoeSocial[0];
            var filiais = new FilialBiz(RadarInstance.EmpresaAtual).GetFiliais(Matriz.Id);
            var filtro = new RegistroeSocialFiltro();
            filtro.AdicionaTipoRegistro(TiposRegistro);
            return new RegistroeSocialBiz(RadarInstance.EmpresaAtual, ambiente).BuscaRegistros(filtro).Where(r => filiais.Contains(r.IdFilial)).SelectMany(r => r.Eventos).ToList();
        }

        protected override int Codigo(EventoeSocial item) => item.Id;

        protected override string Descricao(EventoeSocial item) => GetDescricao(item, true);

        /// <summary>The event's type and date (with its id too where comId).</summary>
        public string GetDescricao(EventoeSocial evento, bool comId)
        {
            if (evento == null)
                return string.Empty;
            var descricao = evento.Tipo.GetDescricao() + " (" + evento.DataGeracao.ToString("dd/MM/yyyy") + ")";
            return comId ? evento.IDEvento + " - " + descricao : descricao;
        }

        /// <summary>The keys of the events chosen.</summary>
        public new List<TId> GetIdsSelecionados<TId>() => ItensSelecionados.Select(Chave).Cast<TId>().ToList();

        /// <summary>Chooses the events of these keys (MinValue keys are left out).</summary>
        public void SetSelecionado(ChaveEventoeSocial[] chaves)
        {
            var validas = (chaves ?? new ChaveEventoeSocial[0]).Where(c => c > ChaveEventoeSocial.MinValue).ToList();
            ItensSelecionados = validas.Count == 0 ? new EventoeSocial[0] : BuscaItens().Where(e => validas.Contains(Chave(e))).ToArray();
        }

        private static ChaveEventoeSocial Chave(EventoeSocial evento) => new ChaveEventoeSocial(RadarInstance.EmpresaAtual.Id, evento.Tipo, evento.IdRegistro, evento.IdFilial, evento.Id);
    }
}
