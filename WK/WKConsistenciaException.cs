namespace WK
{
    using System;

    /// <summary>A business rule refused the operation; the message is shown to the user.</summary>
    public class WKConsistenciaException : Exception
    {
        public WKConsistenciaException(string message) : base(message)
        {
        }

        public WKConsistenciaException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
