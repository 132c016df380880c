/*
 * Passes a text message to acknowledgement timeout handlers; it is fixed once built.
 */
using System;

namespace BrimeNo.Framework.Comunicacao
{
    public class TimeoutEnvioAckEventArgs : EventArgs
    {
        public TimeoutEnvioAckEventArgs(string mensagem) { Mensagem = mensagem; }

        public string Mensagem { get; private set; }
    }
}
