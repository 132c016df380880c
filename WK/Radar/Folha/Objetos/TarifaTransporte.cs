namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>A transport line's fare from a date on.</summary>
    public class TarifaTransporte
    {
        public DateTime Inicio { get; set; }

        public decimal Valor { get; set; }
    }
}
