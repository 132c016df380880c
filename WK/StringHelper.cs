namespace WK
{
    using System.Globalization;

    public static class StringHelper
    {
        public static string FormatDecimalToString(decimal valor)
        {
            return valor.ToString("N2", CultureInfo.GetCultureInfo("pt-BR"));
        }

        public static string FormatDecimalToString(decimal valor, int casasDecimais)
        {
            return valor.ToString("N" + casasDecimais, CultureInfo.GetCultureInfo("pt-BR"));
        }
    }
}
