namespace WK.Radar.Folha.Objetos
{
    /// <summary>A payment of a work cooperative's invoice: materials, services and deductions from the INSS base.</summary>
    public class PagtoTerceiroCooperativa : PagtoTerceiro
    {
        public decimal ValorMateriaisEquipamentos { get; set; }

        public decimal ValorServicos { get; set; }

        public decimal ValorDeducoes { get; set; }
    }
}
