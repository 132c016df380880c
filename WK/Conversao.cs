namespace WK
{
    using System.Globalization;

    public static class Conversao
    {
        private static readonly CultureInfo Cultura = CultureInfo.GetCultureInfo("pt-BR");

        public static ushort ParaUshort(this object valor)
        {
            ushort resultado;
            return ushort.TryParse(System.Convert.ToString(valor, Cultura)?.Trim(), NumberStyles.Integer, Cultura, out resultado) ? resultado : (ushort) 0;
        }

        public static uint ParaUint(object valor)
        {
            uint resultado;
            return uint.TryParse(System.Convert.ToString(valor, Cultura)?.Trim(), NumberStyles.Integer, Cultura, out resultado) ? resultado : 0u;
        }

        public static int ParaInt(object valor)
        {
            int resultado;
            return int.TryParse(System.Convert.ToString(valor, Cultura)?.Trim(), NumberStyles.Integer, Cultura, out resultado) ? resultado : 0;
        }

        public static long ParaLong<T>(T valor)
        {
            long resultado;
            return long.TryParse(System.Convert.ToString(valor, Cultura)?.Trim(), NumberStyles.Integer, Cultura, out resultado) ? resultado : 0L;
        }

        public static string ParaString(object valor) => System.Convert.ToString(valor, Cultura) ?? string.Empty;

        public static decimal ParaDecimal(object valor)
        {
            decimal resultado;
            return decimal.TryParse(System.Convert.ToString(valor, Cultura)?.Trim(), NumberStyles.Number, Cultura, out resultado) ? resultado : 0m;
        }

        public static ulong ParaUlong(object valor)
        {
            ulong resultado;
            return ulong.TryParse(System.Convert.ToString(valor, Cultura)?.Trim(), NumberStyles.Integer, Cultura, out resultado) ? resultado : 0;
        }

        /// <summary>"Sim" or "Não".</summary>
        /// <summary>The value with the decimals given ("1.234,50").</summary>
        public static string ParaString(decimal valor, int casasDecimais) => valor.ToString("N" + casasDecimais, Cultura);

        public static string ParaString(bool valor) => valor ? "Sim" : "Não";
    }
}
