/*
 * Compares third-party payments by issue date, earlier first, for sorting.
 */
namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>Orders payments by issue date.</summary>
    public class PagtoTerceiroDataEmissaoComparer : IComparer<PagtoTerceiro>
    {
        public int Compare(PagtoTerceiro x, PagtoTerceiro y) => x.DataEmissao.CompareTo(y.DataEmissao);
    }
}
