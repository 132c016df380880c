/*
 * Passes a numeric code and an EnumMsgErro value to socket failure handlers; neither changes after
 * construction.
 */
using System;

namespace BrimeNo.Framework.Comunicacao
{
    public class SocketExceptionEventoEventArgs : EventArgs
    {
        public SocketExceptionEventoEventArgs(int codigo, EnumMsgErro erro)
        {
            Codigo = codigo;
            Erro = erro;
        }

        public int Codigo { get; private set; }
        public EnumMsgErro Erro { get; private set; }
    }
}
