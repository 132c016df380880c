namespace WK.Radar.Objetos
{
    using WK.Radar.eSocial;

    /// <summary>A payroll item's values from a month (Inicio) on, until the next history starts.</summary>
    public class HistoricoRubrica : Evento, IHistoricoMesAno
    {
        public HistoricoRubrica()
        {
        }

        /// <summary>A history with the item's values as they are.</summary>
        public HistoricoRubrica(Evento evento) : base(evento)
        {
            Id = evento.Id;
        }

        public MesAno Inicio { get; set; }

        /// <summary>The history's number within the item (the history list numbers new ones).</summary>
        public int IdHistorico { get; set; }

        public string Observacao { get; set; } = string.Empty;

        /// <summary>The history was removed; its eSocial record is sent as an exclusion.</summary>
        public bool Excluido { get; set; }

        public TipoOperacaoEvento OperacaoeSocial { get; set; }
    }
}
