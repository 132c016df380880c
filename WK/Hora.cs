namespace WK
{
    using System;

    /// <summary>A time of day or an amount of hours, kept as a TimeSpan.</summary>
    public struct Hora
    {
        public static readonly Hora Zero = new Hora();

        public static readonly Hora UM_DIA = new Hora(TimeSpan.FromDays(1));

        /// <summary>The time of day of the moment.</summary>
        public Hora(DateTime data)
        {
            Valor = data.TimeOfDay;
        }

        public Hora(TimeSpan valor)
        {
            Valor = valor;
        }

        public Hora(int horas, int minutos, int segundos)
        {
            Valor = new TimeSpan(horas, minutos, segundos);
        }

        public TimeSpan Valor { get; set; }

        public double TotalHoras => Valor.TotalHours;

        public TimeSpan ToTimeSpan() => Valor;

        public static Hora operator +(Hora a, Hora b) => new Hora(a.Valor + b.Valor);

        public static Hora operator -(Hora a, Hora b) => new Hora(a.Valor - b.Valor);

        public override string ToString() => ToStringHorasMinutos();

        /// <summary>"HH:mm", the hours counted whole.</summary>
        public string ToStringHorasMinutos() => string.Format("{0:00}:{1:00}", (int) Valor.TotalHours, Valor.Minutes);

        public static bool operator >(Hora a, Hora b) => a.Valor > b.Valor;

        public static bool operator <(Hora a, Hora b) => a.Valor < b.Valor;
    }
}
