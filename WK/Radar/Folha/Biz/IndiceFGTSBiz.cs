namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The open company's monthly FGTS correction indexes, one per month.</summary>
    public class IndiceFGTSBiz : RadarBiz
    {
        public IndiceFGTSBiz(Empresa empresa) : base(empresa)
        {
        }

        public IndiceFGTS[] Busca()
        {
            return Lista<IndiceFGTS>().OrderBy(i => i.Competencia).ToArray();
        }

        /// <summary>The indexes of the months from CompetenciaInicial to CompetenciaFinal.</summary>
        public IndiceFGTS[] Busca(IndiceFGTSFiltro filtro)
        {
            return Busca().Where(i => i.Competencia >= filtro.CompetenciaInicial && i.Competencia <= filtro.CompetenciaFinal).ToArray();
        }

        public IndiceFGTS Existe(MesAno competencia)
        {
            return Lista<IndiceFGTS>().FirstOrDefault(i => i.Competencia == competencia);
        }

        /// <summary>Stores the index (a new one gets its id) and hands back the stored copy.</summary>
        public void Grava(ref IndiceFGTS indiceFGTS)
        {
            var indice = indiceFGTS;
            if (Lista<IndiceFGTS>().Any(i => i.Competencia == indice.Competencia && i.Id != indice.Id))
                throw new WKConsistenciaException(string.Format("Já existe um índice para a competência {0}.", indice.Competencia));

            if (indice.Id == 0)
                indice.Id = NovoId<IndiceFGTS>();
            Grava(indice.Id, indice);
            indiceFGTS = Le<IndiceFGTS>(indice.Id);
        }

        public void Exclui(IndiceFGTS indiceFGTS)
        {
            Exclui<IndiceFGTS>(indiceFGTS.Id);
        }
    }
}
