/*
 * Holds the one-byte command codes exchanged with the device, grouped by #region into transport,
 * configuration, employee and employer data, record collection, biometrics and a final block of
 * queries. Every member is a const byte, so each code fits in one byte of a message. Values repeat
 * freely between regions and sometimes within one. Most request and response pairs differ by 0x64:
 * CMD_ENVIO_CPF_RESPONSAVEL is 0x05 and its response is 0x05 + 0x64 = 0x69. The biometric block
 * shows the same step in decimal, 20 to 120. Not every pair follows it, for example collection
 * goes from 0 to 1.
 */
namespace BrimeNo.Framework.Comunicacao
{
    #region CMDConstTransporte
    /// <summary>
    /// The struct only holds constants. C# copies const values into the code that reads them at
    /// compile time, so an assembly built against an older value keeps that value until it is
    /// rebuilt.
    /// </summary>
    public struct CMDConstRepPlus
    {
        /// <summary>
        /// CMD_ACK and CMD_NACK are 0 and 1. CMD_CHAVE below also has the value 1, so a code byte
        /// of 1 alone does not say which of the two is meant.
        /// </summary>
        public const byte CMD_ACK = 0;
        public const byte CMD_NACK = 1;
        public const byte CMD_CHAVE = 1;
        /// <summary>
        /// 102 is 0x66 in hex. CMD_RESP_CHAVE_OK and CMD_RESP_CHAVE_NOK reuse 0 and 1, the same
        /// values as CMD_ACK and CMD_NACK.
        /// </summary>
        public const byte CMD_RESP_CHAVE = 102;
        public const byte CMD_RESP_CHAVE_OK = 0;
        public const byte CMD_RESP_CHAVE_NOK = 1;
        #endregion

        #region CMDConst2Configuracao
        /// <summary>
        /// CMD_SOLICITA_INFORMACOES and CMD_RESP_IDENTIFICACAO are 0x00 and 0x01, the same values
        /// as CMD_RESP_ENVIO_CONFIG and CMD_CONFIG_GERAL just below.
        /// </summary>
        public const byte CMD_SOLICITA_INFORMACOES = 0x00;
        public const byte CMD_RESP_IDENTIFICACAO = 0x01;

        public const byte CMD_RESP_ENVIO_CONFIG = 0x00;

        public const byte CMD_CONFIG_GERAL = 0x01;
        public const byte CMD_CONFIG_GERAL_HORARIO_VERAO = 0x01;
        /// <summary>
        /// CMD_CONFIG_RELOGIO 0x02 is answered by CMD_RESP_ENVIO_RELOGIO 0x66, which is 0x02 +
        /// 0x64.
        /// </summary>
        public const byte CMD_CONFIG_RELOGIO = 0x02;
        public const byte CMD_BUFFER_CFG_TLM = 0x03;

        public const byte CMD_BUFFER_CFG_REP_CLIENT = 0x04;
        /// <summary>
        /// These two responses keep the request values 0x03 and 0x04, while
        /// CMD_RESP_ENVIO_CONFIG_TLM and CMD_RESP_ENVIO_CONFIG_CLIENT below carry the same values
        /// plus 0x64.
        /// </summary>
        public const byte CMD_RESP_BUFFER_CFG_TLM = 0x03;
        public const byte CMD_RESP_CFG_REP_CLIENT = 0x04;

        /// <summary>
        /// General settings and summer time share the response 0x65, just as CMD_CONFIG_GERAL and
        /// CMD_CONFIG_GERAL_HORARIO_VERAO share the request 0x01.
        /// </summary>
        public const byte CMD_RESP_ENVIO_CONFIG_GERAIS = 0x65;
        public const byte CMD_RESP_ENVIO_CONFIG_HORARIO_VERAO = 0x65;
        public const byte CMD_RESP_ENVIO_RELOGIO = 0x66;
        public const byte CMD_RESP_ENVIO_CONFIG_TLM = 0x67;
        public const byte CMD_RESP_ENVIO_CONFIG_CLIENT = 0x68;

        public const byte CMD_ENVIO_CPF_RESPONSAVEL = 0x05;
        public const byte CMD_RESP_ENVIO_CPF_RESPONSAVEL = 0x69;

        public const byte CMD_CONFIG_GERAL_FORMATO_CARTAO = 0x06;
        public const byte CMD_RESP_ENVIO_CONFIG_GERAIS_FORMATO_CARTAO = 0x6A;

        public const byte CMD_CONFIG_GERAL_SENHAS = 0x07;
        public const byte CMD_RESP_ENVIO_CONFIG_GERAIS_SENHAS = 0x6B;

        public const byte CMD_BUFFER_CFG_REP_CLIENT_DNS = 0x0A;
        public const byte CMD_RESP_ENVIO_CONFIG_CLIENT_DNS = 0x6E;

        public const byte CMD_BUFFER_CFG_REP_NOME_REP = 0x0B;
        /// <summary>
        /// 0x0D pairs with CMD_RESP_ENVIO_CONFIG_NUVEM 0x71, since 0x0D + 0x64 = 0x71; 0x0B pairs
        /// with 0x6F the same way.
        /// </summary>
        public const byte CMD_BUFFER_CFG_REP_NUVEM = 0x0D;

        public const byte CMD_RESP_ENVIO_CONFIG_NOME_REP = 0x6F;
        public const byte CMD_RESP_ENVIO_CONFIG_BARRAS20_REPPLUS = 0x70;

        public const byte CMD_RESP_ENVIO_CONFIG_NUVEM = 0x71;
        public const byte CMD_RESP_RESPOSTA_BARRAS20_REPPLUS = 0x78;
        public const byte CMD_RESP_RESPOSTA_CONFIG_NUVEM = 0x79;

        public const byte CMD_RESETAR_IP = 0x08;
        public const byte CMD_RESP_RESETAR_IP = 0x6C;

        // Dados empregado/Empregador
        public const byte CMD_ENVIA_EMPREGADOR = 0x01;
        /// <summary>
        /// The employee and employer codes start again at 0x01, so they overlap the configuration
        /// codes above; 0x65 also names CMD_RESP_ENVIO_CONFIG_GERAIS. Requests 0x01 to 0x08 map to
        /// responses 0x65 to 0x6C.
        /// </summary>
        public const byte CMD_RESP_ENVIA_EMPREGADOR = 0x65;
        public const byte CMD_SOLICITA_DADOS_EMPREGADOR = 0x02;
        public const byte CMD_RESP_SOLICITA_DADOS_EMPREGADOR = 0x66;
        /// <summary>
        /// CMD_OPERACAO_ATOMICA and CMD_ENVIA_EMPREGADOS share 0x03, and their two responses share
        /// 0x67.
        /// </summary>
        public const byte CMD_OPERACAO_ATOMICA = 0x03;
        public const byte CMD_RESP_OPERACAO_ATOMICA = 0x67;
        public const byte CMD_ENVIA_EMPREGADOS = 0x03;
        public const byte CMD_RESP_ENVIA_EMPREGADOS = 0x67;
        /// <summary>
        /// 0x69 is also CMD_RESP_SOLICITA_DADOS_EMPREGADOS below, so this failure code and that
        /// response are the same byte.
        /// </summary>
        public const byte CMD_RESP_OPERACAO_ATOMICA_FALHA_LOG_USUARIOS = 0x69;
        public const byte CMD_EXECUTAR_SINCRONIZACAO = 0x04;
        public const byte CMD_RESP_EXECUTAR_SINCRONIZACAO = 0x68;
        public const byte CMD_SOLICITA_DADOS_EMPREGADOS = 0x05;
        public const byte CMD_RESP_SOLICITA_DADOS_EMPREGADOS = 0x69;
        public const byte CMD_ENVIA_DADOS_EMPREGADOR_INCLUIR = 0x06;
        public const byte CMD_RESP_ENVIA_DADOS_EMPREGADOR_INCLUIR = 0x6A;
        public const byte CMD_INCLUSAO_EMPREGADOS = 0x07;
        public const byte CMD_RESP_INCLUSAO_EMPREGADOS = 0x6B;
        public const byte CMD_ENVIO_INSTRUCAO_EXCLUSAO_EMPREGADOS = 0x08;
        public const byte CMD_RESP_INSTRUCAO_EXCLUSAO_EMPREGADOS = 0x6C;

        #endregion

        #region CMDConst5ColetaDados
        /// <summary>
        /// Collection answers with 1, not with the request plus 0x64.
        /// </summary>
        public const byte CMD_SOLICITA_COLETA = 0;
        public const byte CMD_RESP_SOLICITA_COLETA = 1;
        #endregion

        #region CMDConstBiomLight
        /// <summary>
        /// Biometric codes are written in decimal, and each response is the request plus 100, for
        /// example CMD_SOLICITA_TEMPLATE_BIO 20 and its response 120.
        /// </summary>
        public const byte CMD_SOLICITA_INFO_BIO = 0;
        public const byte CMD_RESP_SOLICITA_INFO_BIO = 100;
        public const byte CMD_ENVIA_CONFIG_BIO = 1;
        public const byte CMD_RESP_ENVIA_CONFIG_BIO = 101;

        public const byte CMD_SOLICITA_LISTA_BIO = 10;
        public const byte CMD_RESP_SOLICITA_LISTA_BIO = 110;

        public const byte CMD_SOLICITA_TEMPLATE_BIO = 20;
        public const byte CMD_RESP_SOLICITA_TEMPLATE_BIO = 120;

        public const byte CMD_SOLICITA_EXCLUSAO_TEMPLATE_BIO = 21;
        public const byte CMD_RESP_SOLICITA_EXCLUSAO_TEMPLATE_BIO = 121;

        public const byte CMD_SOLICITA_INCLUSAO_TEMPLATE_BIO = 22;
        public const byte CMD_RESP_SOLICITA_INCLUSAO_TEMPLATE_BIO = 122;

        public const byte CMD_ENVIA_CONFIG_BIO_V3 = 4;
        public const byte CMD_RESP_ENVIA_CONFIG_BIO_V3 = 104;

        /// <summary>
        /// The two adjustment requests, 3 and 2, answer at 103 and 102, keeping the plus-100 step.
        /// </summary>
        public const byte CMD_CONFIG_CONFIG_AJUSTE_BIO_NITGEN = 3;
        public const byte CMD_RESP_SOLICITA_CONFIG_AJUSTE_BIO_NITGEN = 103;
        public const byte CMD_CONFIG_CONFIG_AJUSTE_BIO_CAMA = 2;
        public const byte CMD_RESP_SOLICITA_CONFIG_AJUSTE_BIO_CAMA = 102;
        #endregion

        #region CMDConst7Rep1K4K

        /// <summary>
        /// This block lists requests from 0x00 to 0x15 and responses from 0x64 to 0x79 together.
        /// For example, CMD_SOLICITA_STATUS_PAPEL 0x06 pairs with CMD_RESP_SOLICITA_STATUS_PAPEL
        /// 0x6A.
        /// </summary>
        public const byte CMD_SOLICITA_RELOGIO = 0x02;
        // DUMP AFD REP
        public const byte CMD_SOLICITA_CONFIG_GERAIS = 0x01;
        public const byte CMD_SOLICITA_CONFIG_GERAIS_REP_CLIENT = 0x04;
        public const byte CMD_SOLICITA_STATUS_PAPEL = 0x06;
        public const byte CMD_SOLICITA_DADOS_AFD_GRANDE = 0x02;
        public const byte CMD_SOLICITA_CHAVE_PUBLICA = 0x08;
        public const byte CMD_SOLICITA_DADOS_AFD_PEQUENO = 0x07;

        public const byte CMD_SOLICITA_DUMP = 0x00;
        /// <summary>
        /// Same value as CMD_SOLICITA_DADOS_AFD_PEQUENO, and the two responses also share 0x6B.
        /// </summary>
        public const byte CMD_SOLICITA_ULTIMO_NSR = 0x07;
        public const byte CMD_SOLICITA_BARRAS20 = 0x14;

        public const byte CMD_SOLICITA_CONFIG_NUVEM = 0x15;
        public const byte CMD_RESP_SOLICITA_DUMP = 0x64;
        public const byte CMD_RESP_SOLICITA_STATUS_PAPEL = 0x6A;
        public const byte CMD_RESP_SOLICITA_DADOS_AFD_GRANDE = 0x66;
        public const byte CMD_RESP_SOLICITA_CHAVE_PUBLICA = 0x6C;
        public const byte CMD_RESP_SOLICITA_DADOS_AFD_PEQUENO = 0x6B;
        public const byte CMD_RESP_SOLICITA_ULTIMO_NSR = 0x6B;
        public const byte CMD_ENVIA_RSA_CHAVE_PUBLICA = 0x01;
        public const byte CMD_RESP_RSA_CHAVE_PUBLICA = 0x65;
        public const byte CMD_RESP_SOLICITA_RELOGIO = 0x66;
        public const byte CMD_SOLICITA_CONFIG_GERAIS_NOME_REP = 0x12;
        public const byte CMD_RESP_SOLICITA_CONFIG_GERAIS_NOME_REP = 0x76;

        /// <summary>
        /// Same value, 0x14, as CMD_SOLICITA_BARRAS20; only the spelling of the name differs.
        /// </summary>
        public const byte CMD_SOLICITA_Barras20 = 0x14;


        // ---------------------------------------------------------------------
        //      CONFIGURAÇÃO CLIENT_DNS
        // ---------------------------------------------------------------------
        public const byte CMD_SOLICITA_CONFIG_GERAIS_CLIENT_DNS = 0x11;
        /// <summary>
        /// 0x11 + 0x64 = 0x75.
        /// </summary>
        public const byte CMD_RESP_SOLICITA_CONFIG_GERAIS_CLIENT_DNS = 0x75;

        public const byte CMD_SOLICITA_CONFIG_VERSAO_PROX = 0x0D;
        public const byte CMD_RESP_SOLICITA_CONFIG_VERSAO_PROX = 0x71;

        public const byte CMD_SOLICITA_CONFIG_MODELO_REP = 0x0B;
        public const byte CMD_RESP_SOLICITA_CONFIG_MODELO_REP = 0x6F;


        public const byte CMD_SOLICITA_CONFIG_MAC = 0x0E;
        public const byte CMD_RESP_SOLICITA_CONFIG_MAC = 0x72;
        /// <summary>
        /// 0x64 is also the value of CMD_RESP_SOLICITA_DUMP.
        /// </summary>
        public const byte CMD_RESP_CONFIG_MAC_SERIAL = 0x64;

        
        public const byte CMD_CONFIG_IMPRESSORAS_REP = 0x0A;
        public const byte CMD_RESP_CONFIG_IMPRESSORAS_REP = 0x6E;

        /// <summary>
        /// 0x6F is also the value of CMD_RESP_SOLICITA_CONFIG_MODELO_REP above.
        /// </summary>
        public const byte CMD_RESP_CONFIG_VERSAO_PROX = 0x6F;

        public const byte CMD_RESP_CONFIG_MODELO_REP= 0x70;

        public const byte CMD_RESP_CONFIG_NOME_REVENDA = 0x65;

        /// <summary>
        /// The version check uses the pair 0x01 and 0x65, the same bytes as
        /// CMD_ENVIA_RSA_CHAVE_PUBLICA and CMD_RESP_RSA_CHAVE_PUBLICA.
        /// </summary>
        public const byte CMD_ENVIA_VALIDACAO_VERSAO = 0x01;
        public const byte CMD_RESP_VALIDACAO_VERSAO = 0x65;

        /// <summary>
        /// 0x0C + 0x64 = 0x70, a value also used by CMD_RESP_CONFIG_MODELO_REP.
        /// </summary>
        public const byte CMD_SOLICITAR_INFO_MRP = 0x0C;
        public const byte CMD_RESP_SOLICITAR_INFO_MRP = 0x70;

        #endregion

    }
}
