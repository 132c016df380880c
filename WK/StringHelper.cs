namespace WK
{
    using System.Globalization;

    public static class StringHelper
    {
        public static string FormatDecimalToString(decimal valor)
        {
            return valor.ToString("N2", CultureInfo.GetCultureInfo("pt-BR"));
        }

        public static bool IsEmpty(string valor)
        {
            return string.IsNullOrEmpty(valor);
        }
    }
}
