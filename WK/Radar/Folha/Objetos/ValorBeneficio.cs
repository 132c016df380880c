namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>A benefit's value from a date on, for the holder and for each dependant.</summary>
    public class ValorBeneficio
    {
        public DateTime Inicio { get; set; }

        public decimal ValorTitular { get; set; }

        public decimal ValorDependente { get; set; }
    }
}
