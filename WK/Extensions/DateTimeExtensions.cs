namespace WK.Extensions
{
    using System;
    using System.Globalization;

    public static class DateTimeExtensions
    {
        /// <summary>Whether the day lies between the two days, both ends included.</summary>
        public static bool EstaEntre(this DateTime data, DateTime inicio, DateTime fim) => DateTimeHelper.DataNoPeriodo(data, inicio, fim);

        public static DateTime SubtractDays(this DateTime data, int dias) => data.AddDays(-dias);

        /// <summary>"dd/MM/yyyy".</summary>
        public static string ToShortString(this DateTime data) => data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
    }
}
