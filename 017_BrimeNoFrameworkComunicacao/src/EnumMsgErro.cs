/*
 * Error kinds: communication failure while receiving or sending, or a reset connection.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public enum EnumMsgErro
    {
        erroComunicacaoNoRecebimento = 0,
        erroComunicacaoNoEnvio = 1,
        erroConexaoResetada = 2
    }
}
