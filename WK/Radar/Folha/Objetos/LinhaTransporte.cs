namespace WK.Radar.Folha.Objetos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>A transport line of a carrier (a third party) and its fares over time.</summary>
    public class LinhaTransporte
    {
        public int Id { get; set; }

        public ushort Codigo { get; set; }

        public string Nome { get; set; }

        public ushort IdTerceiroTransporte { get; set; }

        public List<TarifaTransporte> Tarifas { get; set; } = new List<TarifaTransporte>();

        /// <summary>The fare in force on the date (the latest that started by then), or null.</summary>
        public TarifaTransporte GetTarifa(DateTime data) => Tarifas.Where(t => t.Inicio.Date <= data.Date).OrderBy(t => t.Inicio).LastOrDefault();
    }
}
