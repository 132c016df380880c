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

        /// <summary>The items' texts joined by the separator; with ignoraVazios, blank ones are left out.</summary>
        public static string Join<T>(System.Collections.Generic.IEnumerable<T> itens, char separador, bool ignoraVazios) =>
            string.Join(separador.ToString(), System.Linq.Enumerable.Where(System.Linq.Enumerable.Select(itens, i => System.Convert.ToString(i)), t => !ignoraVazios || !string.IsNullOrEmpty(t)));

        /// <summary>The text cut, at the separator, into pieces of at most tamanho characters (a word longer than that is cut within).</summary>
        public static string[] SplitByLength(string texto, int tamanho, char separador)
        {
            var partes = new System.Collections.Generic.List<string>();
            string atual = null;
            foreach (var palavra in (texto ?? string.Empty).Split(separador))
            {
                string junto = atual == null ? palavra : atual + separador + palavra;
                if (junto.Length <= tamanho)
                {
                    atual = junto;
                    continue;
                }
                if (atual != null)
                    partes.Add(atual);
                atual = palavra;
                while (atual.Length > tamanho)
                {
                    partes.Add(atual.Substring(0, tamanho));
                    atual = atual.Substring(tamanho);
                }
            }
            if (!string.IsNullOrEmpty(atual))
                partes.Add(atual);
            return partes.ToArray();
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
            return data == DateTime.MinValue ? string.Empty : data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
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

        /// <summary>The mask with each '*' replaced, in order, by the complements typed (a '*' with none left stays).</summary>
        public static string MontaComplemento(this string mascara, Complementos complementos)
        {
            var texto = new System.Text.StringBuilder();
            int i = 0;
            foreach (char c in mascara ?? string.Empty)
                texto.Append(c == '*' && i < complementos.Itens.Count ? complementos.Itens[i++] : c.ToString());
            return texto.ToString();
        }

        /// <summary>Whether the text is an e-mail address (name@domain.tld).</summary>
        public static bool ValidaEmail(string valor)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(valor ?? string.Empty, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>The digits of the text, in order.</summary>
        public static string OnlyNumbers(this string valor)
        {
            return new string((valor ?? string.Empty).Where(char.IsDigit).ToArray());
        }
    }
}
