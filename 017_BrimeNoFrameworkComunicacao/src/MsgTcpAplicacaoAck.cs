/*
 * An application message built with arguments 0, 0 and the acknowledgement length.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public class MsgTcpAplicacaoAck : MsgTcpAplicacao
    {
        public MsgTcpAplicacaoAck() : base(0, 0, TamanhoMsgConst.MSG_ACK) { }
    }
}
