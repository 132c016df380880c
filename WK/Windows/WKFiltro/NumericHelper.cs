namespace WK.Windows.WKFiltro
{
    using System;

    public static class NumericHelper
    {
        /// <summary>The largest value of a numeric type, as a decimal (the open upper end of a filter's range).</summary>
        public static decimal GetMaxValue(Type tipo)
        {
            return Convert.ToDecimal(tipo.GetField("MaxValue").GetValue(null));
        }
    }
}
