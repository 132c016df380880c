/*
 * Replies to an atomic operation. Values 1 and 2 acknowledge the start and end steps of
 * OperacaoAtomicaConst, and 3 to 5 report progress, completion or failure on user logs.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct OperacaoAtomicaRespConst
    {
        public const byte INICIO_RECEBIDO = 1;
        public const byte FIM_RECEBIDO = 2;
        public const byte OPERACAO_EM_ANDAMENTO = 3;
        public const byte OPERACAO_FINALIZADA = 4;
        public const byte OPERACAO_FALHOU_LOGS_USUARIOS = 5;
    }
}
