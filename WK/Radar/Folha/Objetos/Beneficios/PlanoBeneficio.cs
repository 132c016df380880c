namespace WK.Radar.Folha.Objetos.Beneficios
{
    /// <summary>A plan of a benefit: its monthly value for the holder and for each dependant.</summary>
    public class PlanoBeneficio
    {
        public ushort Id { get; set; }

        public string Descricao { get; set; }

        public decimal Valor { get; set; }

        public decimal ValorDependente { get; set; }
    }
}
