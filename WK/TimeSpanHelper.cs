namespace WK
{
    using System;

    public static class TimeSpanHelper
    {
        /// <summary>An amount of hours (2.5 is 02:30) as a TimeSpan.</summary>
        public static TimeSpan ParaTimeSpan(this double horas)
        {
            return TimeSpan.FromHours(horas);
        }
    }
}
