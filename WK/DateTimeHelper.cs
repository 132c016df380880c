namespace WK
{
    using System;

    public static class DateTimeHelper
    {
        /// <summary>The present moment, by this machine's clock.</summary>
        public static DateTime Now => DateTime.Now;
    }
}
