namespace WK.Radar.Ponto.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    /// <summary>The company's time-keeping occurrences.</summary>
    public class OcorrenciaPontoBiz : RadarBiz
    {
        public OcorrenciaPontoBiz(Empresa empresa) : base(empresa)
        {
        }

        public IEnumerable<OcorrenciaPonto> Busca() => Lista<OcorrenciaPonto>();

        /// <summary>The occurrences whose range meets the filter's dates, of any of its employees.</summary>
        public IEnumerable<OcorrenciaPonto> Busca(OcorrenciaPontoFiltro filtro)
        {
            return Lista<OcorrenciaPonto>().Where(o => o.DataInicio.Date <= filtro.DataFim.Date && o.DataFim.Date >= filtro.DataInicio.Date
                && (filtro.IdsFuncionarios.Count == 0 || o.IdsFuncionarios.Intersect(filtro.IdsFuncionarios).Any())).ToList();
        }

        /// <summary>Stores the occurrence (a new one, id 0, gets its id) and hands back the stored copy.</summary>
        public void Grava(ref OcorrenciaPonto ocorrencia)
        {
            var registro = ocorrencia;
            if (registro.Id == 0)
                registro.Id = NovoId<OcorrenciaPonto>();
            Grava(registro.Id, registro);
            ocorrencia = Le<OcorrenciaPonto>(registro.Id);
        }

        public void Exclui(int id) => Exclui<OcorrenciaPonto>(id);
    }
}
