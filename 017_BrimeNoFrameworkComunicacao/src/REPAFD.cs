/*
 * Layout constants for reading stored time records. They cover the header and trailer text markers
 * of an AFD file, the record tag bytes and sizes found in a memory dump, and the dump block sizes.
 * They also give the byte offset of each field inside each record kind. Two nested enums report
 * the result of a search by NSR and where a memory block stands relative to that NSR.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct REPAFD
    {
        public enum ResultadoBuscaRegistroNsr
        {
            REGISTRO_LIDO = 1,
            ULTIMO_REGISTRO_LIDO = 2,
            REGISTRO_INEXISTENTE = 3,
            ERRO = 4
        };

        #region Constantes
        public const string HEADER_PREFIXO_AFD = "0000000001"; // Prefixo de AFD
        /// <summary>
        /// The employer data begins at index 22 and spans 177 characters, so it ends at index 198.
        /// </summary>
        public const int HEADER_DADOS_EMPREGADOR_INI = 22; // CPF ou CNPJ do empregador
        public const int HEADER_DADOS_EMPREGADOR_SIZE = 177;
        public const string TRAILER_PREFIXO_AFD = "999999999"; // Pré-requistado do Trailler de AFD
        public const string TRAILER_FINALIZADOR = "9"; // Pré-requistado do Trailler de AFD
        public const string PREFIX_TABELAS = "AFD_";
        public const string POS_MEM_INICIAL = "000 000 000 000";

        // STRINGS UTILIZADAS - MRP - ByteArray - REGISTRO
        public const byte MRP_REGISTRO_TIPO_EMPRESA = 0xA2;
    	/// <summary>
    	/// Each tag is 0xA0 plus the matching AFD record type below, so 0xA3 here matches 3 in
    	/// AFD_TIPO_REGISTRO_MARCACAO.
    	/// </summary>
    	public const byte MRP_REGISTRO_TIPO_MARCACAO = 0xA3;
    	public const byte MRP_REGISTRO_TIPO_AJUSTE_RTC = 0xA4;
    	public const byte MRP_REGISTRO_TIPO_EMPREGADO = 0xA5;
    	public const byte MRP_REGISTRO_TIPO_EVENTOS_SENSIVEIS = 0xA6;

    	public const byte AFD_TIPO_REGISTRO_RTC = 4;
        public const byte AFD_TIPO_REGISTRO_EMPRESA = 2;
        public const byte AFD_TIPO_REGISTRO_EMPREGADO = 5;
        public const byte AFD_TIPO_REGISTRO_MARCACAO = 3;
        public const byte AFD_TIPO_REGISTRO_EVENTOS_SENSIVEIS = 6;

    	public const int MRP_REGISTRO_TIPO_EMPRESA_SIZE = 274;
        public const int MRP_REGISTRO_TIPO_MARCACAO_SIZE = 16;
        public const int MRP_REGISTRO_TIPO_AJUSTE_RTC_SIZE = 15;
        public const int MRP_REGISTRO_TIPO_EMPREGADO_SIZE = 69;
        public const int MRP_REGISTRO_TIPO_EVENTOS_SENSIVEIS_SIZE = 12;
        public const int MRP_REGISTRO_MENOR_TAMANHO = 15;

        public const int NUMERO_BYTES_DUMP_MRP_GRANDE = 2048 ;
        public const int NUMERO_BYTES_DUMP_MRP_PEQUENO = 512 ;

        public const bool PRIMEIRA_BUSCA_BLOCO_MRP = true ;
        public const bool NOVA_BUSCA_BLOCO_MRP = false ;

        public enum BlocoMemoria
        {
            SEM_REGISTROS = 1,
            CONTEM_NSR = 2,
            SEM_NSR_BUSCAR_MAIOR = 3,
            SEM_NSR_BUSCAR_MENOR = 4
        };

        /// <summary>
        /// Every record starts with a tag byte at 0 and a four-byte NSR at 1 to 4. A clock
        /// adjustment record adds two five-byte dates at 5 and 10, giving 1 + 4 + 5 + 5 = 15, its
        /// record size.
        /// </summary>
        public const byte posMarcador = 0;
    	public const byte posNSRIni = 1;
    	public const byte NSRSize = 4;
    	public const byte posDataIni = 5;
    	public const byte posDataFim = 10;
    	public const byte DataSize = 5;
    	public const byte posCPFResponsavelRTC = 16;
        public const byte posCPFResponsavelEmpregado = 70;
        public const long posCPFResponsavelEmpregador = 274;
    	public const byte CPFResponsavelSize = 6;
        /// <summary>
        /// Company record fields follow one another: 11 + 7 = 18 for CEI, 18 + 6 = 24 for the
        /// company name, 24 + 150 = 174 for the workplace, and 174 + 100 = 274, the company record
        /// size.
        /// </summary>
        public const int identificadorEmpresa = 10;
    	public const int CPF_CNPJIni = 11;
        public const int empresaCPFFim = 17;
    	public const int CPF_CNPJSize = 7;
    	public const int CEIIni = 18;
    	public const int CEISize = 6;
    	public const int RazaoSocialIni = 24;
    	public const int RazaoSocialSize = 150;
    	public const int LocalTrabalhoIni = 174;
    	public const int LocalTrabalhoSize = 100;
    	/// <summary>
    	/// A marking record holds its PIS at 10 to 15 and ends at 16, its size. An employee record
    	/// holds the PIS at 11 to 16, then the name from 17 for 52 bytes, ending at 69, its size.
    	/// </summary>
    	public const int PISIni = 11;
    	public const int PISMarcacaoIni = 10;
    	public const int PISSize = 6;
    	public const int NomeEmpregadoIni = 17;
    	public const int NomeEmpregadoSize = 52;
    	public const int TpOperacaoEmpregao = 10;
        public const int TpEventoSensivelSize = 1;
        public const int EventoSensivelIni = 10;
    
        #endregion
    }
}
