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
    }
}
