/*
 * Product type codes: REP is 1 and T1000 is 2.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct Produto
    {
        public const byte REP = 0x01;
        public const byte T1000 = 0x02;
    }
}
