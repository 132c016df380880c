namespace WK
{
    using System;

    /// <summary>An occurrence already told to the user; the operation stops without a further message.</summary>
    public class OcorrenciaException : Exception
    {
        public OcorrenciaException(string message) : base(message)
        {
        }
    }
}
