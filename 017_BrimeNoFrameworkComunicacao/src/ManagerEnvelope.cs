/*
 * Keeps outgoing envelopes in a queue guarded by one lock; the head stays in place until
 * explicitly removed.
 */
using System.Collections.Generic;

namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>The envelopes sent and not yet acknowledged, oldest first.</summary>
    public class ManagerEnvelope
    {
        private readonly Queue<Envelope> _envelopes = new Queue<Envelope>();

        public bool EnvelopeParaEnvioDisponivel
        {
            get { lock (_envelopes) { return _envelopes.Count > 0; } }
        }

        public void AddEnvelopeParaEnvio(Envelope envelope)
        {
            lock (_envelopes) { _envelopes.Enqueue(envelope); }
        }

        /// <summary>
        /// Peek leaves the head queued, so it can be resent until EliminarEnvelope drops it. Both
        /// calls throw on an empty queue, so check EnvelopeParaEnvioDisponivel first.
        /// </summary>
        public Envelope GetEnvelopeParaEnvio()
        {
            lock (_envelopes) { return _envelopes.Peek(); }
        }

        public void EliminarEnvelope()
        {
            lock (_envelopes) { _envelopes.Dequeue(); }
        }
    }
}
