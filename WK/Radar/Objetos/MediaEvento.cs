namespace WK.Radar.Objetos
{
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>An average (of hours or values) a payroll item may be paid by: how it is taken, from which base items, with its month-by-month history.</summary>
    public class MediaEvento
    {
        public MediaEvento()
        {
        }

        /// <summary>A copy of the average's own fields (not its history).</summary>
        public MediaEvento(MediaEvento origem)
        {
            Id = origem.Id;
            Codigo = origem.Codigo;
            Descricao = origem.Descricao;
            Tipo = origem.Tipo;
            TipoValorMedia = origem.TipoValorMedia;
            TipoPeriodoMedias = origem.TipoPeriodoMedias;
            MesesPeriodo = origem.MesesPeriodo;
            MesesMaiorValor = origem.MesesMaiorValor;
            MesesMedia = origem.MesesMedia;
            ConsiderarMesCalculo = origem.ConsiderarMesCalculo;
            ConsiderarSomenteMesGerouAvo = origem.ConsiderarSomenteMesGerouAvo;
            CalcularNaProvisao = origem.CalcularNaProvisao;
            PercentualSalarioHora = origem.PercentualSalarioHora;
            EventosBase = new List<ushort>(origem.EventosBase);
        }

        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public string Descricao { get; set; }

        public TipoMedia Tipo { get; set; }

        /// <summary>The kind of average (Tipo).</summary>
        [JsonIgnore]
        public TipoMedia TipoMedia
        {
            get { return Tipo; }
            set { Tipo = value; }
        }

        public TipoValorMedia TipoValorMedia { get; set; }

        public TipoPeriodoMedias TipoPeriodoMedias { get; set; }

        public int MesesPeriodo { get; set; }

        public int MesesMaiorValor { get; set; }

        public int MesesMedia { get; set; }

        public bool ConsiderarMesCalculo { get; set; }

        public bool ConsiderarSomenteMesGerouAvo { get; set; }

        public bool CalcularNaProvisao { get; set; }

        public decimal PercentualSalarioHora { get; set; }

        /// <summary>The ids of the payroll items the average is taken from.</summary>
        public List<ushort> EventosBase { get; set; } = new List<ushort>();

        public ushort[] GetEventosBase() => EventosBase.ToArray();

        public List<HistoricoMedia> ListaHistoricos { get; set; } = new List<HistoricoMedia>();

        [JsonIgnore]
        public SortedDictionary<MesAno, HistoricoMedia> Historicos => new SortedDictionary<MesAno, HistoricoMedia>(ListaHistoricos.ToDictionary(h => h.Inicio));

        /// <summary>The month of the first history entry (MinValue: none).</summary>
        [JsonIgnore]
        public MesAno InicioHistorico => ListaHistoricos.Count == 0 ? MesAno.MinValue : ListaHistoricos.Min(h => h.Inicio);

        public bool TemHistoricos() => ListaHistoricos.Count > 0;

        public bool TemHistorico(MesAno mesAno) => ListaHistoricos.Any(h => h.Inicio == mesAno);

        public HistoricoMedia[] GetHistoricos() => ListaHistoricos.OrderBy(h => h.Inicio).ToArray();

        public override string ToString() => $"{Codigo} - {Descricao}";
    }
}
