namespace WK
{
    using System;
    using System.Collections;

    /// <summary>Orders dates (or their texts) in time order.</summary>
    public class DateTimeComparer : IComparer
    {
        public int Compare(object x, object y) => Convert.ToDateTime(x).CompareTo(Convert.ToDateTime(y));
    }
}
