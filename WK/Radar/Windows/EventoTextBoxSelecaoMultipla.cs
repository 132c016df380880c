namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>
    /// A box where several of the open company's pay items (rubricas) are chosen by code; their ids
    /// are what it returns. IncluirEventosSistema adds the standard table's items the company lacks;
    /// Regra, where set, offers only the items of that rule; TiposEventos, where set, only those kinds.
    /// EventosSistema lists the standard table's items in place of the company's.
    /// </summary>
    public class EventoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<EventoSistema>
    {
        public bool IncluirEventosSistema { get; set; }

        public string Regra { get; set; }

        public bool EventosSistema { get; set; }

        public List<TipoEvento> TiposEventos { get; set; }

        protected override IEnumerable<EventoSistema> BuscaItens()
        {
            var biz = new EventoBiz(RadarInstance.EmpresaAtual);
            var eventos = biz.Busca(EventosSistema);
            if (IncluirEventosSistema)
                eventos.AddRange(biz.Busca(true).Where(s => eventos.All(e => e.Codigo != s.Codigo)));
            return eventos.Where(e => (string.IsNullOrEmpty(Regra) || e.Regra == Regra) && (TiposEventos == null || TiposEventos.Contains(e.Tipo))).OrderBy(e => e.Codigo);
        }

        protected override int Codigo(EventoSistema item) => item.Codigo;

        protected override string Descricao(EventoSistema item) => item.Descricao;

        protected override int IdItem(EventoSistema item) => item.Id;
    }
}
