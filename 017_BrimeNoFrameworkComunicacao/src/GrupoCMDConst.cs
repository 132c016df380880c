/*
 * Group numbers that name the command set a message's command byte belongs to.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct GrupoCMDConst
    {
        public const byte GRP_TRANSPORTE = 0x01;
        /// <summary>
        /// Same value as GRP_TRANSPORTE, so transport and authentication share group 0x01.
        /// </summary>
        public const byte GRP_AUTENTICACAO = 0x01;
        public const byte GPR_GERENCIAMENTO = 0x02;
        public const byte GRP_CONFIGURACAO = 0x03;
        public const byte GRP_DADOS_EMPREGADO_EMPREGADOR = 0x04;
        public const byte GRP_COLETA_BILHETES = 0x05;
        // BIOMETRIA v2
        public const byte GRP_BIO_LIGHT = 0x06;
        public const byte GRP_BIO_1K_4K = 0x07;

        /// <summary>
        /// Written in decimal; 250 is 0xFA.
        /// </summary>
        public const byte GRP_CMDS_TESTE = 250;
    }
}
