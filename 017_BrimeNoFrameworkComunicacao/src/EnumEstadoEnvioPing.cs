/*
 * Outcome of sending a ping: success, failure, or no reply at all.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public enum EnumEstadoEnvioPing
    {
        comSucesso = 0,
        semSucesso = 1,
        nenhumaResposta = 2,
    }
}
