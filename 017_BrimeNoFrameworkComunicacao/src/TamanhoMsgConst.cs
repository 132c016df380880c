/*
 * Payload lengths for fixed-size messages. They are ushort, which spans 0 to 65535, the range of
 * the two-byte length field in the envelope header.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct TamanhoMsgConst
    {
        public const ushort MSG_ACK = 0x02;
        public const ushort MSG_BUFFER_CFG_TLM = 0x0E;
        public const ushort MSG_AUTENTICACAO = 0x12;
        public const ushort MSG_CONFIG_GERAL = 0x7F;
        /// <summary>
        /// 0x000000D0 is 208; the leading zeros do not widen it past ushort.
        /// </summary>
        public const ushort MSG_LST_CARTOES = 0x000000D0;
        public const ushort MSG_LST_FAIXA_HORARIOS = 0x208;
        public const ushort MSG_LST_TIPO_HORARIOS = 0x108;
        public const ushort MSG_LST_USUARIOS = 0x116;

        public const ushort MSG_CONFIG_BIO = 0x07;
        public const ushort MSG_SOLICIT_INFO_BIO = 0x04;
        public const ushort MSG_SOLICIT_PACOTE_USUARIOS_BIO = 0x04;
        public const ushort MSG_SOLICIT_PACOTE_USUARIOS_BIO_1_4K = 0x04;
        public const ushort MSG_SOLICIT_EXCLUSAO_USUARIO_BIO = 0x0D;
        public const ushort MSG_SOLICIT_EXCLUSAO_USUARIO_BIO_1_4K = 0x0E;
        public const ushort MSG_SOLICIT_USUARIO_BIO = 0x0D;
        public const ushort MSG_SOLICIT_USUARIO_BIO_1_4K = 0x0E;
        /// <summary>
        /// 0x33E is 830 bytes, and the 1K/4K variant below is 847, which is 17 bytes longer.
        /// </summary>
        public const ushort MSG_SOLICIT_INCLUSAO_USUARIO_BIO = 0x33E;
        public const ushort MSG_SOLICIT_INCLUSAO_USUARIO_BIO_1_4K = 0x34F; // 847
        public const ushort MSG_SOLICIT_INFO_CONFIG = 0x03;
        public const ushort MSG_SOLICIT_RECUPERAR_TODAS_MARCACOES = 0x02;
        public const ushort MSG_SOLICIT_BILHETE_REP = 0x06;
        public const ushort MSG_ENVIAR_TIPO_EQUIPAMENTO = 0x03;
        public const ushort DUMMY_BYTES_SYZE = 0x0000;

        public const ushort MSG_SOLICIT_CHAVE_PUBLICA = 0x02;
        // RECEBIMENTO DE CHAVE PÚBLICA

        public const ushort MSG_ENVIO_RSA_CHAVE_PUBLICA = 0x85;
    }
}
