namespace WK
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;

    public static class EnumHelper
    {
        /// <summary>The value's Description attribute, or its name where it has none.</summary>
        /// <summary>The description of a value of the enum T, given as the value or by its name; a name outside T is shown as it is.</summary>
        public static string GetDescricao<T>(object valor) where T : struct
        {
            T membro;
            if (valor is string nome)
                return Enum.TryParse(nome, out membro) ? ((Enum) (object) membro).GetDescricao() : nome;
            return ((Enum) valor).GetDescricao();
        }

        public static string GetDescricao(this Enum valor)
        {
            if (valor is DayOfWeek)
            {
                // The weekday's Portuguese name, capitalised: "Segunda-feira".
                string dia = CultureInfo.GetCultureInfo("pt-BR").DateTimeFormat.GetDayName((DayOfWeek) valor);
                return char.ToUpper(dia[0]) + dia.Substring(1);
            }
            var campo = valor.GetType().GetField(valor.ToString());
            var descricao = campo == null ? null : (DescriptionAttribute) Attribute.GetCustomAttribute(campo, typeof(DescriptionAttribute));
            return descricao == null ? valor.ToString() : descricao.Description;
        }

        /// <summary>The descriptions of the flags set, joined by commas; no flag set shows the zero member's description only where comNenhum.</summary>
        public static string GetDescricaoFlags(this Enum valor, bool comNenhum)
        {
            long flags = Convert.ToInt64(valor);
            if (flags == 0)
                return comNenhum ? valor.GetDescricao() : string.Empty;
            return string.Join(", ", Enum.GetValues(valor.GetType()).Cast<Enum>().Where(v => Convert.ToInt64(v) != 0 && (Convert.ToInt64(v) & flags) == Convert.ToInt64(v)).Select(v => v.GetDescricao()));
        }

        /// <summary>Whether the two flag values share any flag.</summary>
        public static bool AnyFlagEquals(Enum valor, Enum outro)
        {
            return (Convert.ToInt64(valor) & Convert.ToInt64(outro)) != 0;
        }

        /// <summary>The descriptions of the enum's values, less those whose names or descriptions excluidos gives.</summary>
        public static string[] GetDescricoes(Type tipo, string[] excluidos) =>
            Enum.GetValues(tipo).Cast<Enum>().Distinct().Where(v => !excluidos.Contains(v.ToString()) && !excluidos.Contains(v.GetDescricao())).Select(v => v.GetDescricao()).ToArray();

        /// <summary>The value of the enum whose description (or name) is the text; its zero where none is.</summary>
        public static Enum GetValor(Type tipo, string descricao) =>
            Enum.GetValues(tipo).Cast<Enum>().FirstOrDefault(v => v.GetDescricao() == descricao || v.ToString() == descricao) ?? (Enum) Enum.ToObject(tipo, 0);

        /// <summary>The value whose description (or name) is the text; the type's default where none is.</summary>
        public static T GetValor<T>(string descricao) where T : struct
        {
            foreach (Enum valor in Enum.GetValues(typeof(T)))
                if (valor.GetDescricao() == descricao || valor.ToString() == descricao)
                    return (T) (object) valor;
            return default(T);
        }
    }
}
