namespace WK.Radar.Objetos
{
    /// <summary>The months in which entries may move, and the month up to which they are locked.</summary>
    public struct PeriodoMovimentacaoBloqueio
    {
        public MesAno InicioMovimentacao { get; set; }

        public MesAno TerminoMovimentacao { get; set; }

        public MesAno BloquearAte { get; set; }
    }
}
