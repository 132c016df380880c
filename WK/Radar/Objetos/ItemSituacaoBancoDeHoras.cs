namespace WK.Radar.Objetos
{
    using WK.Radar.Ponto.Objetos;

    /// <summary>A situation that goes into an hour bank: how much of it is compensated and how much is paid.</summary>
    public class ItemSituacaoBancoDeHoras
    {
        public ushort IdSituacao { get; set; }

        public decimal PercentualCompensacaoDiurno { get; set; }

        public decimal PercentualFolhaDiurno { get; set; }

        public decimal PercentualCompensacaoNoturno { get; set; }

        public decimal PercentualFolhaNoturno { get; set; }

        public TipoOperacao TipoOperacao { get; set; }

        public TipoDiaSituacaoBancoHoras TipoDia { get; set; }
    }
}
