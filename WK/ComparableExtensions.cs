namespace WK
{
    using System;

    public static class ComparableExtensions
    {
        /// <summary>Whether the value lies from inicio to fim, both included.</summary>
        public static bool IsBetween<T>(this T valor, T inicio, T fim) where T : IComparable
        {
            return valor.CompareTo(inicio) >= 0 && valor.CompareTo(fim) <= 0;
        }

        /// <summary>The same for values of different numeric types, compared as decimals.</summary>
        public static bool IsBetween(this IComparable valor, IComparable inicio, IComparable fim)
        {
            return valor.Compara(inicio) >= 0 && valor.Compara(fim) <= 0;
        }

        /// <summary>Compares the value with another, numbers of different types as decimals.</summary>
        public static int Compara(this IComparable valor, object outro)
        {
            if (Numero(valor) && Numero(outro))
                return Convert.ToDecimal(valor).CompareTo(Convert.ToDecimal(outro));
            return valor.CompareTo(outro);
        }

        private static bool Numero(object valor) => valor is IConvertible && !(valor is string) && !(valor is DateTime) && !(valor is bool) && !(valor is Enum);
    }
}
