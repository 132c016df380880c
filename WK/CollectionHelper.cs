namespace WK
{
    using System.Collections;
    using System.Collections.Generic;

    public static class CollectionHelper
    {
        /// <summary>A thread-safe wrapper over the list; reads and writes reach the list itself.</summary>
        public static ArrayList GetSynchronizedList(ArrayList list)
        {
            return list.IsSynchronized ? list : ArrayList.Synchronized(list);
        }

        /// <summary>Whether the two share an item.</summary>
        public static bool ContemGeneric<T>(System.Collections.Generic.IEnumerable<T> itens, System.Collections.Generic.IEnumerable<T> outros)
        {
            return System.Linq.Enumerable.Any(System.Linq.Enumerable.Intersect(itens, outros));
        }

        /// <summary>A new list holding the same items.</summary>
        public static List<T> CloneGenericList<T>(this IEnumerable<T> list)
        {
            return new List<T>(list);
        }
    }
}
