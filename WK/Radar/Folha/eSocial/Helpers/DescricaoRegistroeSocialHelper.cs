/*
 * Gives eSocial records' branches by id for one company, reading each branch through FilialBiz and
 * keeping it in a dictionary for the helper's lifetime.
 */
namespace WK.Radar.Folha.eSocial.Helpers
{
    using System;
    using System.Collections.Generic;
    using WK.Helpers;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Names of what eSocial records refer to (branches), read once each.</summary>
    public class DescricaoRegistroeSocialHelper : IDisposable
    {
        private readonly FilialBiz filialBiz;
        /// <summary>
        /// The cache lives as long as the helper and is never cleared, so branch changes made
        /// afterwards aren't seen.
        /// </summary>
        private readonly Dictionary<int, Filial> filiais = new Dictionary<int, Filial>();

        public DescricaoRegistroeSocialHelper(Empresa empresa)
        {
            filialBiz = new FilialBiz(empresa);
        }

        public Filial GetFilial(int idFilial) => RepositoryHelper.ReadFromCache(idFilial, filialBiz.Le, filiais);

        /// <summary>
        /// Only the FilialBiz is released.
        /// </summary>
        public void Dispose() => filialBiz.Dispose();
    }
}
