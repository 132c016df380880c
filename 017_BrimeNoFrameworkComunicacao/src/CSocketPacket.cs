/*
 * Pairs a socket with its own fixed 1024-byte buffer.
 */
using System.Net.Sockets;

namespace BrimeNo.Framework.Comunicacao
{
    public class CSocketPacket
    {
        public Socket thisSocket;
        public byte[] dataBuffer = new byte[1024];
    }
}
