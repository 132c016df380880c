/*
 * 10060 and 10061 match the Windows Sockets codes for a timed-out and a refused connection.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct SocketExceptionConst
    {
        public const int CONNECTION_TIMEOUT = 10060;
        public const int CONNECTION_REFUSED = 10061;
        public const int CONNECTION_REP_CLIENT_TIMEOUT = 600000;
    }
}
