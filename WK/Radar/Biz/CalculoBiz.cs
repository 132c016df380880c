/*
 * Reads the company's calculations by id and finds the range of payroll months they cover.
 */
namespace WK.Radar.Biz
{
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The company's calculations.</summary>
    public class CalculoBiz : RadarBiz
    {
        public CalculoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>For the open company.</summary>
        public CalculoBiz() : base(RadarInstance.EmpresaAtual)
        {
        }

        public Calculo Le(int id) => Le<Calculo>(id);

        public Calculo Le(uint id) => Le<Calculo>((int) id);

        /// <summary>The first and last payroll months calculated.</summary>
        public LimitesCalculos GetLimitesCalculos()
        {
            // Calculations without a month map to MinValue and are dropped, so they can't pull the
            // start back.
            var meses = Lista<Calculo>().Select(c => c.Competencia.ParaMesAno()).Where(m => m != MesAno.MinValue).ToList();
            // With no dated calculation the result is an empty LimitesCalculos.
            return meses.Count == 0 ? new LimitesCalculos() : new LimitesCalculos { Inicio = meses.Min(), Fim = meses.Max() };
        }
    }
}
