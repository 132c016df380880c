namespace WK.Radar.Biz
{
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The cadastral qualifications of the company's workers and preliminary hirings.</summary>
    public class QualificacaoIndividualBiz : RadarBiz
    {
        public QualificacaoIndividualBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The last qualification of the record, or null where it was never consulted.</summary>
        public QualificacaoIndividual Le(uint idRegistro, TipoQualificacaoIndividual tipo) =>
            Lista<QualificacaoIndividual>().Where(q => q.IdRegistro == idRegistro && q.Tipo == tipo).OrderBy(q => q.DataConsulta).LastOrDefault();
    }
}
