/*
 * Holds one employee's hour-bank movements in memory for code that reads them through
 * ICalculoBhDataSource.
 */
namespace WK.Radar.Ponto.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Ponto.Objetos;

    /// <summary>One employee's hour-bank movements, held in memory.</summary>
    public class CalculoBhDataSource : ICalculoBhDataSource
    {
        private readonly List<MovimentoBancoDeHoras> movimentos;

        public CalculoBhDataSource(IEnumerable<MovimentoBancoDeHoras> movimentos)
        {
            // Copies the sequence once, so a lazy query does not run again and later changes to
            // the source are not seen.
            this.movimentos = new List<MovimentoBancoDeHoras>(movimentos);
        }

        public IEnumerable<MovimentoBancoDeHoras> GetMovimentos() => movimentos;
    }
}
