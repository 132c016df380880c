namespace WK
{
    using System;
    using System.Globalization;
    using System.Linq;

    public static class StringHelper
    {
        /// <summary>How a column's text lines up.</summary>
        public enum Alignment
        {
            Left,
            Right,
            Center
        }

        public static string FormatDateTimeWithHourToString(DateTime data)
        {
            return data.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string FormatDecimalToString(decimal valor)
        {
            return valor.ToString("N2", CultureInfo.GetCultureInfo("pt-BR"));
        }

        public static string FirstCharToUpper(this string valor)
        {
            return string.IsNullOrEmpty(valor) ? valor : char.ToUpper(valor[0]) + valor.Substring(1);
        }

        /// <summary>Whether the text holds the part, ignoring case; a null text holds nothing.</summary>
        public static bool Contains(string texto, string parte)
        {
            return texto != null && texto.IndexOf(parte ?? string.Empty, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        public static bool IsEmpty(string valor)
        {
            return string.IsNullOrEmpty(valor);
        }

        public static string FormatDateTimeToString(this DateTime data)
        {
            return data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        public static string FormatDecimalToString(this decimal valor, int casasDecimais)
        {
            return valor.ToString("N" + casasDecimais, CultureInfo.GetCultureInfo("pt-BR"));
        }

        /// <summary>The value with two decimals ("1.234,50").</summary>
        public static string ToStringFormatado(this decimal valor) => valor.ToString("N2", new System.Globalization.CultureInfo("pt-BR"));

        public static bool IsNullOrEmpty(string valor)
        {
            return string.IsNullOrEmpty(valor);
        }

        /// <summary>Whether the text is an e-mail address (name@domain.tld).</summary>
        public static bool ValidaEmail(string valor)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(valor ?? string.Empty, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>The digits of the text, in order.</summary>
        public static string OnlyNumbers(string valor)
        {
            return new string((valor ?? string.Empty).Where(char.IsDigit).ToArray());
        }
    }
}
