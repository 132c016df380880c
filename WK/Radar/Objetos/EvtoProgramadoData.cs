namespace WK.Radar.Objetos
{
    using System;

    /// <summary>A scheduled item's value on one date (overtime hours of a day).</summary>
    public class EvtoProgramadoData
    {
        public DateTime Data { get; set; }

        public decimal Valor { get; set; }
    }
}
