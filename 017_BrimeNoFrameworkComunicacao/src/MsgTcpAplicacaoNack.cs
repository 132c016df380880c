/*
 * Same as the acknowledgement message, but with second argument 1.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public class MsgTcpAplicacaoNack : MsgTcpAplicacao
    {
        public MsgTcpAplicacaoNack() : base(0, 1, TamanhoMsgConst.MSG_ACK) { }
    }
}
