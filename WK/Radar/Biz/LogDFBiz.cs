/*
 * Turns any record into audit text by reflection. Every public, readable, non-indexed instance
 * property becomes "Name: value", and these are joined with "; " after the complement.
 * CriaMensagem writes all of the properties. CriaMensagemDePara pairs the before and after texts
 * of only the properties whose rendered values differ. Both methods render values through Texto,
 * so they format them alike.
 */
namespace WK.Radar.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using Newtonsoft.Json;
    using WK.Radar.Objetos;

    /// <summary>The texts that the audit log keeps of a record: its properties, "Name: value; ...".</summary>
    public static class LogDFBiz
    {
        /// <summary>The complement followed by every property of the record.</summary>
        public static string CriaMensagem(object registro, string complemento = "", Modulo modulo = Modulo.Nenhum)
        {
            return complemento + string.Join("; ", Propriedades(registro).Select(p => p.Name + ": " + Texto(p.GetValue(registro, null))));
        }

        /// <summary>The complement followed by the properties that differ, as they were and as they are.</summary>
        public static MessageDePara CriaMensagemDePara(object inicial, object editado, string complemento = "", Modulo modulo = Modulo.Nenhum)
        {
            var de = new List<string>();
            var para = new List<string>();
            // Properties are taken from the edited record's type, so inicial must be of that type
            // or a derived one, or GetValue throws.
            foreach (var propriedade in Propriedades(editado))
            {
                string antes = Texto(propriedade.GetValue(inicial, null));
                string depois = Texto(propriedade.GetValue(editado, null));
                // Values are compared as text, so two DateTimes on the same day render alike and
                // count as unchanged.
                if (antes == depois)
                    continue;
                de.Add(propriedade.Name + ": " + antes);
                para.Add(propriedade.Name + ": " + depois);
            }
            // With no differing property, both texts are the complement alone.
            return new MessageDePara(complemento + string.Join("; ", de), complemento + string.Join("; ", para));
        }

        private static IEnumerable<PropertyInfo> Propriedades(object registro)
        {
            return registro.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
        }

        private static string Texto(object valor)
        {
            if (valor == null)
                return string.Empty;
            // Numbers, enums and decimals go through ToString, so they follow the current culture.
            if (valor is string || valor.GetType().IsPrimitive || valor is Enum || valor is decimal)
                return valor.ToString();
            if (valor is DateTime)
                return ((DateTime) valor).ToString("dd/MM/yyyy");
            // Any other value, such as a nested object or a list, is written as JSON.
            return JsonConvert.SerializeObject(valor);
        }
    }
}
