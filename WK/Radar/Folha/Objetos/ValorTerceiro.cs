namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>A value a third party is paid from a date on.</summary>
    public class ValorTerceiro
    {
        public DateTime Inicio { get; set; }

        public decimal Valor { get; set; }
    }
}
