namespace WK
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public static class CollectionHelper
    {
        /// <summary>A thread-safe wrapper over the list; reads and writes reach the list itself.</summary>
        public static ArrayList GetSynchronizedList(ArrayList list)
        {
            return list.IsSynchronized ? list : ArrayList.Synchronized(list);
        }

        /// <summary>A new list holding the same items.</summary>
        public static List<T> CloneGenericList<T>(this IEnumerable<T> list)
        {
            return new List<T>(list);
        }

        /// <summary>Whether the two share any item.</summary>
        public static bool ContemGeneric<T>(this IEnumerable<T> lista, IEnumerable<T> outra) => lista.Intersect(outra).Any();
    }
}
