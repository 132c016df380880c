namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>An application message: TamanhoMsg bytes led by group and command.</summary>
    public class MsgTcpAplicacao
    {
        public MsgTcpAplicacao(byte grp, byte cmd, ushort tamanhoMsg)
        {
            Dados = new byte[tamanhoMsg];
            Dados[0] = grp;
            Dados[1] = cmd;
        }

        public ushort TamanhoMsg
        {
            get { return (ushort)Dados.Length; }
        }

        public byte[] Dados { get; private set; }
    }
}
