/*
 * Carries a received envelope to event handlers; the envelope is fixed at construction.
 */
using System;

namespace BrimeNo.Framework.Comunicacao
{
    public class ChegouEnvelopeEventArgs : EventArgs
    {
        public ChegouEnvelopeEventArgs(Envelope envelope) { Envelope = envelope; }

        public Envelope Envelope { get; private set; }
    }
}
