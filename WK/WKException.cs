namespace WK
{
    using System;

    /// <summary>A failure the framework reports by its own message.</summary>
    public class WKException : Exception
    {
        public WKException(string message) : base(message)
        {
        }
    }
}
