namespace WK
{
    using System;

    /// <summary>One occurrence of a process: what happened (the message) and its detail.</summary>
    public class OcorrenciaException : Exception
    {
        public OcorrenciaException(string message, string detalhe) : base(message)
        {
            Detalhe = detalhe;
        }

        public string Detalhe { get; }

        public override string ToString() => Message + ": " + Detalhe;
    }
}
