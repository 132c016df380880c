namespace WK.Collections
{
    using System;
    using System.Collections.Generic;

    public static class RepositoryHelper
    {
        /// <summary>The cached value of the key; one not cached yet is read and kept (a null read is not kept).</summary>
        public static TValue ReadFromCache<TKey, TValue>(TKey chave, Func<TKey, TValue> le, Dictionary<TKey, TValue> cache) where TValue : class
        {
            TValue valor;
            if (cache.TryGetValue(chave, out valor))
                return valor;
            valor = le(chave);
            if (valor != null)
                cache[chave] = valor;
            return valor;
        }
    }
}
