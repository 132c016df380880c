namespace WK
{
    using System;

    public static class DateTimeHelper
    {
        /// <summary>The present moment, as every rule reads it.</summary>
        public static DateTime Now => DateTime.Now;

        public static DateTime Today => Now.Date;

        /// <summary>Whether the moment lies between the two moments, both ends included.</summary>
        public static bool DataHoraNoPeriodo(DateTime dataHora, DateTime inicio, DateTime fim)
        {
            return dataHora >= inicio && dataHora <= fim;
        }

        /// <summary>Whether the day lies between the two days, both ends included; the times are ignored.</summary>
        public static bool DataNoPeriodo(DateTime data, DateTime inicio, DateTime fim)
        {
            return data.Date >= inicio.Date && data.Date <= fim.Date;
        }

        /// <summary>The first day from the given one (itself included) that falls on the week day.</summary>
        public static DateTime LocalizaDiaSemanaSeguinte(DateTime data, DayOfWeek diaSemana)
        {
            return data.Date.AddDays(((int) diaSemana - (int) data.DayOfWeek + 7) % 7);
        }
    }
}
