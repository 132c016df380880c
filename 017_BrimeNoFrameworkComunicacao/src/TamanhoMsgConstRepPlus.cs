/*
 * Payload lengths for REP Plus messages. The values through MSG_SOLICIT_INCLUSAO_USUARIO_BIO match
 * TamanhoMsgConst one for one. The biometric inclusion length has separate constants for the
 * _1_4K, _CAMA, _V3 and _Versao_1_1 forms.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct TamanhoMsgConstRepPlus
    {
        // mensagens rep+
        public const ushort MSG_ACK = 0x02;
        public const ushort MSG_BUFFER_CFG_TLM = 0x0E;
        public const ushort MSG_AUTENTICACAO = 0x12;
        public const ushort MSG_CONFIG_GERAL = 0x7F;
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
        public const ushort MSG_SOLICIT_INCLUSAO_USUARIO_BIO = 0x33E;

        // [++[INC2_TYPEIE12 - 28/01/2014 13:06:43]]
        public const ushort MSG_SOLICIT_INCLUSAO_USUARIO_BIO_1_4K = 0x1DB;
        // [--[INC2_TYPEIE12 - 28/01/2014 13:06:43]]

        public const ushort MSG_SOLICIT_INCLUSAO_USUARIO_BIO_1_4K_CAMA = 0x23D;

        /// <summary>
        /// Configuration payloads differ as well: 6 bytes here, 7 in MSG_CONFIG_BIO, and 9 in
        /// MSG_CONFIG_BIO_V3.
        /// </summary>
        public const ushort MSG_CONFIG_BIO_CAMA = 0x06;

        /// <summary>
        /// 0x36F is 879 bytes, against 0x1DB (475) for the plain 1K/4K inclusion and 0x23D (573)
        /// for the _CAMA one.
        /// </summary>
        public const ushort MSG_SOLICIT_INCLUSAO_USUARIO_BIO_1_4K_V3 = 0x36F;
        public const ushort MSG_CONFIG_BIO_V3 = 0x09;

        /// <summary>
        /// The same 847 as MSG_SOLICIT_INCLUSAO_USUARIO_BIO_1_4K in TamanhoMsgConst.
        /// </summary>
        public const ushort MSG_SOLICIT_INCLUSAO_USUARIO_BIO_1_4K_Versao_1_1 = 0x34F; // 847
        public const ushort MSG_SOLICIT_INFO_CONFIG = 0x03;
        public const ushort MSG_SOLICIT_RECUPERAR_TODAS_MARCACOES = 0x02;
        public const ushort MSG_SOLICIT_BILHETE_REP = 0x06;
        public const ushort MSG_ENVIAR_TIPO_EQUIPAMENTO = 0x03;
        public const ushort DUMMY_BYTES_SYZE = 0x0000;

        // UTILIZADO PARA RECEBIMENTO DE CHAVE PÚBLICA
        public const ushort MSG_SOLICIT_CHAVE_PUBLICA = 0x02;

        public const ushort MSG_SOLICIT_RELOGIO = 0x02;

        /// <summary>
        /// The MRP, MAC, next-version and model queries each send a 2-byte payload, like the other
        /// simple requests.
        /// </summary>
        public const ushort MSG_SOLICIT_INFO_MRP_CONFIG = 0x02;
        public const ushort MSG_SOLICITA_CONFIG_MAC = 0x02;
        public const ushort MSG_SOLICITA_CONFIG_VERSAO_PROX = 0x02;
        public const ushort MSG_SOLICITA_CONFIG_MODELO_REP = 0x02;
    }
}
