namespace WK.Extensions
{
    using System.Linq;

    public static class ObjectExtensions
    {
        /// <summary>Whether the value is one of the values given.</summary>
        public static bool IsIn<T>(this T valor, params T[] valores) => valores.Contains(valor);
    }
}
