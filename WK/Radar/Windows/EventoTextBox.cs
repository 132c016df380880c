namespace WK.Radar.Windows
{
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
        public EventoSistema EventoSelecionado
        {
            get
            {
                ushort codigo;
                if (!RadarInstance.TemEmpresaAberta || !ushort.TryParse(Text.Trim(), out codigo))
                    return null;
                var evento = new EventoBiz(RadarInstance.EmpresaAtual).Existe(codigo, false);
                return evento != null && (TiposEvento.Length == 0 || TiposEvento.Contains(evento.Tipo)) ? evento : null;
            }
        }

        public ushort IdEvento
        {
            get { return EventoSelecionado?.Id ?? 0; }
            set
            {
                var evento = value == 0 || !RadarInstance.TemEmpresaAberta ? null : new EventoBiz(RadarInstance.EmpresaAtual).Busca(false).FirstOrDefault(e => e.Id == value);
                Text = evento == null ? string.Empty : evento.Codigo.ToString();
            }
        }

        protected override string Descricao(int codigo) => EventoSelecionado?.Descricao;
    }
}
