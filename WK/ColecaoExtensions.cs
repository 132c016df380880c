namespace WK
{
    using System.Collections.Generic;
    using System.Linq;

    public static class ColecaoExtensions
    {
        /// <summary>Whether the collection holds any of the values.</summary>
        public static bool ContemGeneric<T>(this IEnumerable<T> colecao, IEnumerable<T> valores) => valores != null && valores.Any(colecao.Contains);
    }
}
