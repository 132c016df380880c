/*
 * Carries one occurrence collection to event handlers; it is set in the constructor and can't be
 * replaced afterwards.
 */
namespace WK
{
    using System;

    /// <summary>The occurrences a process gave.</summary>
    public class OcorrenciasEventArgs : EventArgs
    {
        public OcorrenciasEventArgs(OcorrenciaCollection ocorrencias)
        {
            Ocorrencias = ocorrencias;
        }

        public OcorrenciaCollection Ocorrencias { get; }
    }
}
