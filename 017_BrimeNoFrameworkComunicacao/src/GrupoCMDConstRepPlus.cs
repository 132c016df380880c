namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>
    /// REP Plus group codes. Several differ from GrupoCMDConst even where the names match, for
    /// example configuration is 0x03 there and 0x0A here. Use the table that matches the connected
    /// product.
    /// </summary>
    public struct GrupoCMDConstRepPlus
    {
        // TRANSPORTE
        public const byte GRP_TRANSPORTE = 0x01;

        // LOGIN
        public const byte GRP_AUTENTICACAO = 0x01;

        // HANDSHAKE
        public const byte GPR_GERENCIAMENTO = 0x02;

        // CONFIGURAÇÃO
        public const byte GRP_CONFIGURACAO = 0x0A;
        // 1K&4K-EMPREGADOS/EMPREGADORES e OPERAÇÃO ATÔMICA
        public const byte GRP_DADOS_EMPREGADO_EMPREGADOR = 0x0B;
        public const byte GRP_COLETA_BILHETES = 0x05;
        // BIOMETRIA v2
        public const byte GRP_BIO_LIGHT = 0x0C;
        // BIOMETRIA v3 - MATRIX CAMA *1K*4K
        public const byte GRP_BIO_1K_4K = 0x0D;
        // LIBERAÇÃO DE CONTROLLER - TESTE ETH
        public const byte GRP_LIBERACAO = 0x0E;

        // NOVOS COMANDOS AO REP+ PARA TESTE COMU
        public const byte GRP_CMDS_TESTE_REP_PLUS = 0x0F;
        /// <summary>
        /// Groups 0x10 and 0x11 hold dump and version validation. GRP_VALIDACAO_VERSAO pairs with
        /// CMD_ENVIA_VALIDACAO_VERSAO.
        /// </summary>
        public const byte GRP_CMDS_DUMP = 0x10;
        public const byte GRP_VALIDACAO_VERSAO = 0x11;
        public const byte GRP_DEMONSTRACAO = 99;

        public const byte GRP_TESTE_PRODUCAO = 200;

        // COMANDOS DE CONTROLE DE TEMPLATES DE BIOMETRIA - MANUTENÇÃO EM CAMPO
        public const byte GRP_BIO_TEMPLATES = 0x13;
        public const byte GRP_BIO_TEMPLATES_CAMA = 0x14;
        public const byte GRP_BIO_TEMPLATES_SAGEM = 0x15;
    }
}
