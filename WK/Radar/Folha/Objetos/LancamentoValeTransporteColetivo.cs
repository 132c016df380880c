namespace WK.Radar.Folha.Objetos
{
    /// <summary>A collective transport-voucher entry of the company, kept in the generic store.</summary>
    public class LancamentoValeTransporteColetivo
    {
        public int Id { get; set; }

        public string Descricao { get; set; }
    }
}
