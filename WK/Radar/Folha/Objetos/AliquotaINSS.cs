namespace WK.Radar.Folha.Objetos
{
    /// <summary>A band of the INSS table: the rate up to the band's limit.</summary>
    public class AliquotaINSS
    {
        public decimal ValorLimite { get; set; }

        public decimal Aliquota { get; set; }
    }
}
