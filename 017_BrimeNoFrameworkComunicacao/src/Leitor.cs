/*
 * Two reader identifiers: S1 is 0 and S2 is 1.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct Leitor
    {
        public const byte LEITOR_S1 = 0x00;
        public const byte LEITOR_S2 = 0x01;
    }
}
