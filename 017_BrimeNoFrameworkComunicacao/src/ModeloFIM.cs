/*
 * Sensor model codes, held as int so that -1 for none and 0xFF for unknown both fit.
 */
namespace BrimeNo.Framework.Comunicacao
{
    public struct ModeloFIM
    {
        public const int NENHUM = -1;
        public const int DESCONHECIDO = 0xFF;
        public const int NITGEN = 0;
        public const int CAMA = 1;
        public const int SAGEM = 2;
        public const int NITGEN_Senior = 5;
    };
}
