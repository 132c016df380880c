namespace WK.Radar.Folha.Objetos
{
    /// <summary>A bracket of an IRRF table: up to a limit, the rate and the amount to deduct.</summary>
    public class FaixaIRRF
    {
        public decimal ValorLimite { get; set; }

        public decimal Aliquota { get; set; }

        public decimal Deducao { get; set; }
    }
}
