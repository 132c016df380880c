namespace WK.Radar.Folha.Objetos.Beneficios
{
    /// <summary>A calculated value of a benefit for one person (IdVinculo: the employee, or a dependant).</summary>
    public class BeneficioCalculadoValor
    {
        public uint IdVinculo { get; set; }

        public decimal ValorBase { get; set; }

        public decimal ValorCalculado { get; set; }

        public string Descricao { get; set; }
    }
}
