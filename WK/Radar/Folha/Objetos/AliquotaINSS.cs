namespace WK.Radar.Folha.Objetos
{
    /// <summary>A bracket of an INSS table: the rate up to a limit.</summary>
    public class AliquotaINSS
    {
        public decimal ValorLimite { get; set; }

        public decimal Aliquota { get; set; }
    }
}
