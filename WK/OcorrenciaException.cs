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

        public OcorrenciaException(string message) : this(message, null)
        {
        }

        public string Detalhes { get; }

        /// <summary>The details, as the parts read them.</summary>
        public string DetalheMessage => Detalhes;
    }
}
