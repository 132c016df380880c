namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>
    /// Field widths and per-message limits for configuration, employee, employer, collection and
    /// log payloads, grouped in nested structs by message area. Fields named _BCD pack two decimal
    /// digits per byte, so each is half the digit count of its plain twin. For example, a 12-digit
    /// PIS takes 6 bytes and a 16-digit card takes 8.
    /// </summary>
    public struct TamPropConst
    {
        public struct ChaveAES
        {
            public const byte SIZE = 128;
        }

        public struct ConfigGeral
        {
            public const byte HOR_VERAO_SIZE = 0x0A;
            public const byte SENHA_RELOGIO_SIZE = 0x03;
            public const byte SENHA_BIO_SIZE = 0x03;
            public const byte SENHA_COMM_SIZE = 0x03;
            public const byte SENHA_BCD_SIZE = 0x03;
            /// <summary>
            /// 17 bytes for the general mask, 16 in the REP Plus variant.
            /// </summary>
            public const byte MASCARA_CARTAO_SIZE = 0x11;
            public const byte MASCARA_CARTAO_REP_PLUS_SIZE = 16;
            public const byte SENHA_SIZE = 6;

            // Tamanhos de Números de Séries e da Chave Pública
            public const byte NUM_SERIE = 17;
            public const byte NUM_SERIE_POS = 2;
            public const byte CHAVE_PUBLICA = 64;
            public const byte CHAVE_PUBLICA_POS = 2;
            
            public const byte NUM_DIGITOS_FIXOS_SIZE = 1;

            public const int NOME_REP_SIZE = 32;
        }

        public struct ConfigRepClient
        {
            public const byte IP_SERVIDOR_SIZE = 0x04;
            /// <summary>
            /// Four bytes here, while the REP Plus port field below takes two, which already holds
            /// 0 to 65535.
            /// </summary>
            public const byte PORTA_SERVIDOR_SIZE = 0x04;
            // [++[INC1_TYPEIE11 - 16/01/2014 09:29:10]
            public const byte PORTA_SERVIDOR_REP_PLUS_SIZE = 2;
            // [++[INC1_TYPEIE11 - 16/01/2014 09:29:10]]

            public const byte MASK_SIZE = 0x04;
            public const byte GATEWAY_SIZE = 0x04;
            /// <summary>
            /// Declared int because 512 does not fit in a byte, whose maximum is 255.
            /// </summary>
            public const int HOST_DNS_SIZE = 512 ;
            public const byte DNS_SIZE = 0x04;
        }

        public struct DadosEmpregados
        {
            public const byte INDEX_SIZE = 0x02;
            public const byte REG_SIZE = 0x02;
            /// <summary>
            /// 84 bytes per employee record, while the REP Plus record below takes 100. In a
            /// received buffer, employee data starts at offset 8 here and at offset 10 for REP
            /// Plus.
            /// </summary>
            public const byte EMPREGADO_SIZE = 84;

            // [++[INC1_TYPEIE11 - 16/01/2014 09:32:37]
            public const byte EMPREGADO_REP_PLUS_SIZE = 100 ;

            public const byte POS_DADOS_EMPREGADO_REP_PLUS_BUFFER_RX = 10 ;
            public const byte POS_DADOS_EMPREGADO_BUFFER_RX = 8;
            // [--[INC1_TYPEIE11 - 16/01/2014 09:32:37]
        }

        public struct Coleta
        {
            public const byte PIS_BCD_SIZE = 0x06;
            public const byte NSR_BCD_SIZE = 0x04;
            public const byte NSR_SIZE = 10;
        }

        public struct Responsavel
        {
            /// <summary>
            /// 12 digits fit in 6 BCD bytes.
            /// </summary>
            public const byte CPF_CNPJ_SIZE = 0x0C;
            public const byte CPF_BCD_SIZE = 0x06;
        }

        public struct CadastroEmpregado
        {
            /// <summary>
            /// A time in milliseconds per user; as a byte it cannot exceed 255.
            /// </summary>
            public const byte TEMPO_MS_PROCESSAR_UM_USUARIO = 200;
            public const byte PIS_SIZE = 0x0C;
            public const byte PIS_BCD_SIZE = 0x06;
            public const byte POS_PIS_SIZE = 0x02;
            public const byte CARTAO_SIZE = 0x10;
            public const byte CARTAO_BCD_SIZE = 0x08;
            public const byte NOME_SIZE = 52;
            public const byte NOME_EXIBICAO_SIZE = 16;
            public const byte SENHA_SIZE = 0x04;
            public const byte SENHA_BCD_SIZE = 0x02;

            // Limites de Usuários por Mensagem
            public const byte MAX_CONFIG_EMPREGADOS_POR_MSG = 10;
            
            // [?[INC1_TYPEIE11 - 16/01/2014 09:35:44]
            public const byte MAX_CONFIG_EMPREGADOS_POR_MSG_PLUS = 8;
            /// <summary>
            /// Up to 8 employees per REP Plus inclusion message and 100 per exclusion message; the
            /// general limit above is 10.
            /// </summary>
            public const byte MAX_CONFIG_EMPREGADOS_INCLUSAO_POR_MSG_PLUS = 8;
            public const byte MAX_CONFIG_EMPREGADOS_EXCLUSAO_POR_MSG_PLUS = 100;
            // [?[INC1_TYPEIE11 - 16/01/2014 09:35:44]
            public const byte TECLADO_SIZE = 16;
            public const byte TECLADO_BCD_SIZE = 8;
        }

        public struct CadastroEmpresa
        {
            /// <summary>
            /// 7 BCD bytes hold the 14 digits of CPF_CNPJ_SIZE, and 6 hold the 12 digits of
            /// CEI_SIZE.
            /// </summary>
            public const byte CNPJ_CPF_BCD_SIZE = 0x07;
            public const byte CEI_BCD_SIZE = 0x06;
            public const byte RAZAO_SOCIAL_SIZE = 150;
            public const byte LOCAL_SIZE = 100;

            public const byte CPF_CNPJ_SIZE = 14;
            public const byte CPF_SIZE = 11;
            public const byte CEI_SIZE = 12;
        }

        public struct CadastroHorarioVerao
        {
            public const byte INICIO_HORARIO_VERAO = 0x05;
            public const byte FIM_HORARIO_VERAO = 0x05;
        }

        public struct PaginaBilhete
        {
            public const byte TOT_BILHETES = 180;
        }

        public struct DadosPosPis
        {
            /// <summary>
            /// Int because 400 exceeds a byte's maximum of 255.
            /// </summary>
            public const int MAX_POS_PIS_POR_MSG = 400;
        }


        // [++[INC1_TYPEIE11 - 16/01/2014 09:38:04]
        public struct DadosLOG
        {
            public const byte MAX_LOGS_POR_MSG = 14;
        }
        // [--[INC1_TYPEIE11 - 16/01/2014 09:38:04]

        public struct DadosAFD
        {
            public const byte POS_MEM_BUFFER_SIZE = 4;
        }
    }
}
