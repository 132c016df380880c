namespace WK.Extensions
{
    using System;

    public static class StringExtensions
    {
        /// <summary>The text with only the first occurrence of the value replaced.</summary>
        public static string ReplaceFirst(this string texto, string valor, string novo)
        {
            int i = texto.IndexOf(valor, StringComparison.Ordinal);
            return i < 0 ? texto : texto.Substring(0, i) + novo + texto.Substring(i + valor.Length);
        }

        /// <summary>Reads a "competência" written "yyyy-MM" (eSocial) or "MM/yyyy"; anything else is null.</summary>
        public static MesAno? ToCompetencia(this string texto)
        {
            var partes = (texto ?? string.Empty).Split('-');
            var competencia = partes.Length == 2 ? MesAno.Parse(partes[1] + "/" + partes[0]) : MesAno.Parse(texto);
            return competencia == MesAno.MinValue ? (MesAno?) null : competencia;
        }
    }
}
