namespace WK
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public static class CollectionHelper
    {
        /// <summary>A thread-safe wrapper over the list; reads and writes reach the list itself.</summary>
        /// <summary>A new list holding the same items.</summary>
        public static ArrayList CloneList(IEnumerable list) => list == null ? new ArrayList() : new ArrayList(list.Cast<object>().ToList());

        public static ArrayList GetSynchronizedList(this ArrayList list)
        {
            return list.IsSynchronized ? list : ArrayList.Synchronized(list);
        }

        /// <summary>The items by the key each gives; a repeated key keeps the first item.</summary>
        public static Dictionary<TChave, T> MontaDictionary<T, TChave>(this IEnumerable<T> itens, Func<T, TChave> chave)
        {
            var dictionary = new Dictionary<TChave, T>();
            foreach (var item in itens.Where(i => !dictionary.ContainsKey(chave(i))))
                dictionary.Add(chave(item), item);
            return dictionary;
        }

        /// <summary>A new list holding the same items.</summary>
        public static List<T> CloneGenericList<T>(this IEnumerable<T> list)
        {
            return new List<T>(list);
        }

        /// <summary>Whether the two share any item.</summary>
        public static bool ContemGeneric<T>(this IEnumerable<T> lista, IEnumerable<T> outra) => outra != null && lista.Intersect(outra).Any();

        /// <summary>Whether the two share any item (as ContemGeneric).</summary>
        public static bool Contem<T>(this T[] lista, T[] outra) => lista.ContemGeneric(outra);
    }
}
