/*
 * Groups one employee's calculated benefits under one kind of payroll, so callers can loop over
 * the benefits directly.
 */
namespace WK.Radar.Folha.Objetos.Beneficios
{
    using System.Collections;
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>An employee's calculated benefits in one kind of payroll.</summary>
    [Newtonsoft.Json.JsonObject]
    public class BeneficioCalculadoValores : IEnumerable<BeneficioCalculadoFuncionario>
    {
        public uint IdFuncionario { get; set; }

        public TipoFolha TipoFolha { get; set; }

        public List<BeneficioCalculadoFuncionario> Beneficios { get; set; } = new List<BeneficioCalculadoFuncionario>();

        /// <summary>
        /// A foreach over the object walks Beneficios. Because the type is enumerable, the
        /// JsonObject attribute is what makes Json.NET write it as an object with properties
        /// instead of as an array.
        /// </summary>
        public IEnumerator<BeneficioCalculadoFuncionario> GetEnumerator() => Beneficios.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
