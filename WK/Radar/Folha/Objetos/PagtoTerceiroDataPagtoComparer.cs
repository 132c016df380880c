/*
 * Compares third-party payments by payment date, earlier first, for sorting.
 */
namespace WK.Radar.Folha.Objetos
{
    using System.Collections.Generic;

    /// <summary>Orders payments by payment date.</summary>
    public class PagtoTerceiroDataPagtoComparer : IComparer<PagtoTerceiro>
    {
        public int Compare(PagtoTerceiro x, PagtoTerceiro y) => x.DataPagamento.CompareTo(y.DataPagamento);
    }
}
