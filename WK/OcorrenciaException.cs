namespace WK
{
    using System;

    /// <summary>A warning gathered during a process: what happened and what to do about it.</summary>
    public class OcorrenciaException : Exception
    {
        public OcorrenciaException(string message, string detalhes) : base(message)
        {
            Detalhes = detalhes;
        }

        public string Detalhes { get; }
    }
}
