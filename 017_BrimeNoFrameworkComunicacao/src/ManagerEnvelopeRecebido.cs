using System.Collections.Generic;

namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>The envelopes found in one received buffer, in order.</summary>
    public class ManagerEnvelopeRecebido
    {
        public List<Envelope> EnvelopesRecebidos { get; } = new List<Envelope>();

        public void AddEnvelopeRecebido(Envelope envelope)
        {
            EnvelopesRecebidos.Add(envelope);
        }
    }
}
