namespace WK.Helpers
{
    using System;
    using System.Collections.Generic;
    using WK.Importacao;

    public static class RepositoryHelper
    {
        /// <summary>The record of the key from the cache, read through the Biz (and kept) the first time; null where none exists.</summary>
        public static TValue ReadFromCache<TKey, TValue>(TKey chave, ISupportChaveImportacao biz, IDictionary<TKey, TValue> cache) where TValue : class
        {
            if (!cache.TryGetValue(chave, out var valor))
                cache[chave] = valor = biz.LeChaveImportacao(chave) as TValue;
            return valor;
        }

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

        /// <summary>As above, the value read from the store of the Biz's company by its id.</summary>
        public static TValue ReadFromCache<TKey, TValue>(TKey chave, WK.Radar.Biz.RadarBiz biz, Dictionary<TKey, TValue> cache) where TValue : class =>
            ReadFromCache(chave, k => WK.Dados.Repositorio.Le<TValue>(biz.Empresa?.Id ?? 0, Convert.ToInt64(k)), cache);
    }
}
