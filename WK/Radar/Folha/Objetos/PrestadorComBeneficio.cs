namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>A provider of a benefit to the employees (a health plan), whose values are by holder and dependant.</summary>
    public class PrestadorComBeneficio : PrestadorServico
    {
        public WK.TipoValor TipoValor { get; set; }

        public List<ValorBeneficio> ValoresBeneficio { get; set; } = new List<ValorBeneficio>();
    }
}
