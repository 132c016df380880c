/*
 * Carries, to event handlers, the envelope whose acknowledgement arrived.
 */
using System;

namespace BrimeNo.Framework.Comunicacao
{
    public class ChegouAckEventArgs : EventArgs
    {
        public ChegouAckEventArgs(Envelope envelope) { Envelope = envelope; }

        public Envelope Envelope { get; private set; }
    }
}
