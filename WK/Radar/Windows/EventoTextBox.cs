namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A pay item of the open company, typed by its code; IdEvento is its id.</summary>
    public class EventoTextBox : F4TextBox
    {
        /// <summary>The month whose items are offered; null: the current ones.</summary>
        public Competencia? Competencia { get; set; }

        /// <summary>The table the item belongs to (the company's own: 0).</summary>
        public int IdTabelaEventos => 0;

        /// <summary>The kinds offered (none given: all).</summary>
        public TipoEvento[] TiposEvento { get; set; } = new TipoEvento[0];

        /// <summary>The item of the code typed, or null.</summary>
        public EventoSistema EventoSelecionado => IdEvento == 0 ? null : new EventoBiz(RadarInstance.EmpresaAtual).Busca(false).FirstOrDefault(e => e.Id == IdEvento);

        public ushort IdEvento
        {
            get { return (ushort) IdSelecionado; }
            set { IdSelecionado = value; }
        }

        protected override IEnumerable<(long Codigo, string Descricao, long Id)> Registros() =>
            new EventoBiz(RadarInstance.EmpresaAtual).Busca(false).Where(e => TiposEvento.Length == 0 || TiposEvento.Contains(e.Tipo)).Select(e => ((long) e.Codigo, e.Descricao, (long) e.Id));
    }
}
