namespace WK.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class EnumerableExtensions
    {
        /// <summary>The items by the key each gives; a repeated key keeps the first item.</summary>
        public static IDictionary<TChave, T> MontaDictionary<T, TChave>(this IEnumerable<T> itens, Func<T, TChave> chave)
        {
            var dictionary = new Dictionary<TChave, T>();
            foreach (var item in itens.Where(i => !dictionary.ContainsKey(chave(i))))
                dictionary.Add(chave(item), item);
            return dictionary;
        }
    }
}
