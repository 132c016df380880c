/*
 * Steps of an atomic operation: start, end, and status check.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct OperacaoAtomicaConst
    {
        public const byte INICIO = 1;
        public const byte FIM = 2;
        public const byte VERIFICAR_STATUS = 3;
    }
}
