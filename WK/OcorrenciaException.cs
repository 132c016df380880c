namespace WK
{
    using System;

    /// <summary>
    /// An occurrence: a warning gathered during a process (what happened and its detail), or one
    /// already told to the user, where the operation stops without a further message.
    /// </summary>
    public class OcorrenciaException : Exception
    {
        public OcorrenciaException(string message) : base(message)
        {
        }

        public OcorrenciaException(string message, string detalhes) : base(message)
        {
            Detalhes = detalhes;
        }

        public string Detalhes { get; }

        /// <summary>The details, as the parts read them.</summary>
        public string DetalheMessage => Detalhes;

        public override string ToString() => Detalhes == null ? Message : Message + ": " + Detalhes;
    }
}
