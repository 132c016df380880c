/*
 * Result codes for a received envelope: checksum outcome, bare ACK or NACK, push ACK, or an
 * incomplete, unsynchronized or corrupt buffer.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public enum EnumEstadoEnvelope
    {
        bufferTerminado = 0,
        chksumOk = 1,
        chksumNotOk = 2,
        somenteAck = 3,
        somenteNack = 4,
        bufferDesincronizado = 5,
        pushAck = 6,
        bufferIncompleto = 7,
        bufferCorrumpido = 8
    }
}
