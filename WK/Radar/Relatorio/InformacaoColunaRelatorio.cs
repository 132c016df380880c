/*
 * Turns one property of the row objects into report text, with a column title built from the
 * property name.
 */
namespace WK.Radar.Relatorio
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Text.RegularExpressions;

    /// <summary>A report column filled from a property of the rows' objects; a name no property has leaves it empty.</summary>
    public class InformacaoColunaRelatorio
    {
        private readonly PropertyInfo propriedade;

        public InformacaoColunaRelatorio(Type tipo, string nomePropriedade, int largura)
        {
            propriedade = tipo.GetProperty(nomePropriedade);
            // Puts a space between a lowercase letter and the uppercase one after it, so
            // "DataAdmissao" becomes "Data Admissao".
            Titulo = Regex.Replace(nomePropriedade, "(?<=[a-z])(?=[A-Z])", " ");
        }

        public string Titulo { get; }

        public string Valor(object item)
        {
            object valor = propriedade == null || item == null ? null : propriedade.GetValue(item, null);
            if (valor is DateTime)
                return ((DateTime) valor).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            // Dates print as dd/MM/yyyy, and other values use Brazilian formatting, so 1234.5
            // gives "1234,5".
            return valor == null ? string.Empty : Convert.ToString(valor, CultureInfo.GetCultureInfo("pt-BR"));
        }
    }
}
