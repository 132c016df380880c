namespace WK.Radar.Folha.Objetos
{
    /// <summary>The profit-sharing amount of one month.</summary>
    public class DistribuicaoLucrosValor
    {
        public MesAno MesAno { get; set; }

        public decimal Valor { get; set; }

        public TipoDistribuicaoValor TipoValor { get; set; }
    }
}
