namespace WK.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    public static class EnumerableExtensions
    {
        /// <summary>Whether the list is null or has no items.</summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> lista) => lista == null || !lista.Any();
    }
}
