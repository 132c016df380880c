namespace WK.Radar.Folha.Objetos
{
    using System;

    /// <summary>A company's transport-voucher calculation for a month and its delivery period.</summary>
    public class CalculoValeTransporte
    {
        public int Id { get; set; }

        public MesAno MesAno { get; set; }

        public DateTime InicioEntrega { get; set; }

        public DateTime TerminoEntrega { get; set; }
    }
}
