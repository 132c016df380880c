/*
 * Passes a text message and a ping-sending state to event handlers; both are set once in the
 * constructor.
 */
using System;

namespace BrimeNo.Framework.Comunicacao
{
    public class NotificarEnvioPingEventArgs : EventArgs
    {
        public NotificarEnvioPingEventArgs(string mensagem, EnumEstadoEnvioPing estado)
        {
            Mensagem = mensagem;
            Estado = estado;
        }

        public string Mensagem { get; private set; }
        public EnumEstadoEnvioPing Estado { get; private set; }
    }
}
