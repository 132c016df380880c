namespace WK
{
    using System;

    /// <summary>A time of day or an amount of hours, kept as a TimeSpan.</summary>
    public struct Hora
    {
        public static readonly Hora Zero = new Hora();

        public TimeSpan Valor { get; set; }

        public double TotalHoras => Valor.TotalHours;

        public TimeSpan ToTimeSpan() => Valor;
    }
}
