/*
 * Converts loosely typed values to numbers, months and text without throwing. Each numeric method
 * turns the value into text with the Brazilian Portuguese culture, trims it and parses it with
 * that culture's rules. When the text doesn't parse or is out of range, it returns zero or the
 * given default. A boxed decimal 12.5 becomes "12,5", which the integer parsers reject, so it
 * yields 0 rather than 12.
 */
namespace WK
{
    using System.Globalization;

    public static class Conversao
    {
        /// <summary>
        /// The culture is fixed so that results don't depend on the culture of the machine.
        /// </summary>
        private static readonly CultureInfo Cultura = CultureInfo.GetCultureInfo("pt-BR");

        public static ushort ParaUshort(this object valor)
        {
            ushort resultado;
            // Null becomes empty text and yields 0; 70000 is out of range and also yields 0.
            return ushort.TryParse(System.Convert.ToString(valor, Cultura)?.Trim(), NumberStyles.Integer, Cultura, out resultado) ? resultado : (ushort) 0;
        }

        public static uint ParaUint(object valor)
        {
            uint resultado;
            return uint.TryParse(System.Convert.ToString(valor, Cultura)?.Trim(), NumberStyles.Integer, Cultura, out resultado) ? resultado : 0u;
        }

        /// <summary>The number, or the default where the text is none.</summary>
        public static uint ParaUint(object valor, uint padrao)
        {
            uint resultado;
            // The default applies to any unreadable text, not just empty text: "-5" gives padrao.
            return uint.TryParse(System.Convert.ToString(valor, Cultura)?.Trim(), NumberStyles.Integer, Cultura, out resultado) ? resultado : padrao;
        }

        /// <summary>A month from "MMAA" (the year within 2000-2099); MinValue where it is none.</summary>
        public static MesAno ParaMesAno(string texto)
        {
            // "0324" gives March 2024, while "1324" or "324" gives MinValue.
            int mes, ano;
            if (texto == null || texto.Length != 4 || !int.TryParse(texto.Substring(0, 2), out mes) || !int.TryParse(texto.Substring(2), out ano) || mes < 1 || mes > 12)
                return MesAno.MinValue;
            return new MesAno(mes, 2000 + ano);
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
            // NumberStyles.Number accepts the culture's group separator: "1.234,50" gives 1234.50,
            // and "1234.50" gives 123450 because the dot is read as grouping.
            return decimal.TryParse(System.Convert.ToString(valor, Cultura)?.Trim(), NumberStyles.Number, Cultura, out resultado) ? resultado : 0m;
        }

        public static ulong ParaUlong(object valor)
        {
            ulong resultado;
            return ulong.TryParse(System.Convert.ToString(valor, Cultura)?.Trim(), NumberStyles.Integer, Cultura, out resultado) ? resultado : 0;
        }

        /// <summary>"Sim" or "Não".</summary>
        public static string ParaString(this bool valor) => valor ? "Sim" : "Não";

        /// <summary>The value with the decimals given ("1.234,50").</summary>
        public static string ParaString(decimal valor, int casasDecimais) => valor.ToString("N" + casasDecimais, Cultura);
    }
}
