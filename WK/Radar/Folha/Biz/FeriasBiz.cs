namespace WK.Radar.Folha.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Folha.Objetos;

    /// <summary>The company's vacations.</summary>
    public class FeriasBiz : RadarBiz
    {
        public FeriasBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The vacations of the filter's employees; with a period (TipoPeriodoFerias.Periodo), those taken within it.</summary>
        public IEnumerable<Ferias> Busca(FeriasFiltro filtro) =>
            Lista<Ferias>().Where(f => (filtro.Funcionarios.Count == 0 || filtro.Funcionarios.Contains(f.IdFuncionario))
                && (filtro.TipoPeriodoFiltro != FeriasFiltro.TipoPeriodoFerias.Periodo || DateTimeHelper.TemInterseccaoPeriodo(f.InicioGozo, f.FimGozo, filtro.DataInicio, filtro.DataRetorno)));
    }
}
