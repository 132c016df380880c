namespace WK
{
    using System;

    /// <summary>A business layer failure that the form lets through to the program.</summary>
    public class WKBizException : Exception
    {
        public WKBizException(string message) : base(message)
        {
        }
    }
}
