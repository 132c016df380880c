/*
 * Reads stored punches for chosen employees within a date-time range.
 */
namespace WK.Radar.Ponto.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    /// <summary>The employees' punches.</summary>
    public class MarcacaoBiz : RadarBiz
    {
        public MarcacaoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The filter's punches, in time order.</summary>
        public List<Marcacao> Busca(MarcacaoFiltro filtro)
        {
            // An empty employee list returns no punches, whereas ApuracaoBiz treats an empty list
            // as all employees; the range test is left to DateTimeHelper.DataHoraNoPeriodo.
            return Lista<Marcacao>().Where(m => filtro.Funcionarios.Contains(m.IdFuncionario) && DateTimeHelper.DataHoraNoPeriodo(m.Data, filtro.DataHoraInicial, filtro.DataHoraFinal))
                .OrderBy(m => m.Data).ToList();
        }
    }
}
