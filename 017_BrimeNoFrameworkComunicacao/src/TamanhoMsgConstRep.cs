/*
 * Payload lengths for REP messages. Simple data requests mostly take 2 bytes, while bulk messages
 * run to hundreds.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct TamanhoMsgConstRep
    {
        public const ushort MSG_CONFIG_GERAL = 0x26;
        public const ushort MSG_CONFIG_REP_CLIENT = 0x12;
        /// <summary>
        /// 0x350 is 848, and MSG_LOG_EMPREGADOS 0x342 is 834.
        /// </summary>
        public const ushort MSG_CONFIG_EMPREGADOS = 0x350;
        public const ushort MSG_CONFIG_EMPRESA = 0x10A; // 266 Bytes
        public const ushort MSG_LOG_EMPREGADOS = 0x342;
        /// <summary>
        /// 0x328 is 808.
        /// </summary>
        public const ushort MSG_POS_PIS = 0x328;
        public const ushort MSG_SOLICIT_DADOS_EMPREGADOS = 0x04;
        public const ushort MSG_OPERACAO_ATOMICA = 0x03;
        public const ushort MSG_SOLICIT_DADOS_EMPRESA = 0x02;
        public const ushort MSG_SOLICIT_ULTIMO_NSR = 0x02;
        public const ushort MSG_SOLICIT_STATUS_PAPEL = 0x02;
        public const ushort MSG_SOLICIT_DADOS_AFD = 0x06;
        public const ushort DUMMY_BYTES_SYZE = 0x0000;
        public const ushort MSG_SOLICIT_RELOGIO = 0x02;
    }
}
