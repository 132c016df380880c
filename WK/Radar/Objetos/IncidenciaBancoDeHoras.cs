/*
 * Which employees, by id, an hour bank applies to, and the dates it is in force between.
 */
namespace WK.Radar.Objetos
{
    using System;
    using System.Collections.Generic;

    /// <summary>The employees an hour bank reaches and when.</summary>
    public class IncidenciaBancoDeHoras
    {
        public DateTime InicioVigencia { get; set; }

        public DateTime FimVigencia { get; set; }

        public List<uint> Empregados { get; set; } = new List<uint>();

        public void SetEmpregados(IEnumerable<uint> empregados)
        {
            // Copies the given ids into a new list, so later changes to the source do not reach
            // it.
            Empregados = new List<uint>(empregados);
        }
    }
}
