namespace WK.Extensions
{
    using System;
    using System.Globalization;

    public static class DateTimeExtensions
    {
        /// <summary>Whether the day lies between the two days, both ends included.</summary>
        public static MesAno ParaMesAno(this DateTime data) => new MesAno(data);

        public static bool EstaEntre(this DateTime data, DateTime inicio, DateTime fim) => DateTimeHelper.DataNoPeriodo(data, inicio, fim);

        /// <summary>The date the days before; a zeroed date (or one too early) stays at the first date.</summary>
        public static DateTime SubtractDays(this DateTime data, int dias) => data.AddDays(-Math.Min(dias, (data - DateTime.MinValue).TotalDays));

        /// <summary>"dd/MM/yyyy".</summary>
        public static string ToShortString(this DateTime data) => data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

        /// <summary>The date, or an empty text when there is none.</summary>
        public static string ToShortString(this DateTime? data) => data.HasValue ? data.Value.ToShortString() : string.Empty;

        /// <summary>The date, or an empty text for a zeroed date.</summary>
        public static string ToShortStringEx(this DateTime data) => data.EhDataZerada() ? string.Empty : data.ToShortString();
    }
}
