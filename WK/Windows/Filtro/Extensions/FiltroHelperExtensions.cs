namespace WK.Windows.Filtro.Extensions
{
    using System;
    using System.Linq.Expressions;
    using WK.Windows.Filtro.Campos;

    public static class FiltroHelperExtensions
    {
        /// <summary>Adds a field of the records to the filter window, after those already added.</summary>
        public static CampoFiltro<T> AdicionaCampo<T>(this FiltroHelper<T> filtroHelper, Expression<Func<T, IComparable>> campo)
        {
            return filtroHelper.AdicionaCampo(campo);
        }
    }
}
