/*
 * A payroll item's incidence history entry: the month it starts and, for monthly and vacation pay,
 * its INSS, IRRF, FGTS and union incidences.
 */
namespace WK.Radar.Objetos
{
    /// <summary>A payroll item's eSocial incidences in one table from a month on.</summary>
    public class HistoricoRubricaIncidencia
    {
        public HistoricoRubricaIncidencia()
        {
        }

        /// <summary>
        /// Only the start month is taken from the given incidence; all eight incidences keep their
        /// default values and must be set separately.
        /// </summary>
        public HistoricoRubricaIncidencia(RubricaIncidencia rubricaIncidencia)
        {
            Inicio = rubricaIncidencia.Inicio;
        }

        public MesAno Inicio { get; set; }

        public TipoIncidenciaINSS IncidenciaMensalINSS { get; set; }

        public TipoIncidenciaIRRF IncidenciaMensalIRRF { get; set; }

        public TipoIncidenciaFGTS IncidenciaMensalFGTS { get; set; }

        public TipoIncidenciaSIND IncidenciaMensalSIND { get; set; }

        public TipoIncidenciaINSS IncidenciaFeriasINSS { get; set; }

        public TipoIncidenciaIRRF IncidenciaFeriasIRRF { get; set; }

        public TipoIncidenciaFGTS IncidenciaFeriasFGTS { get; set; }

        public TipoIncidenciaSIND IncidenciaFeriasSIND { get; set; }
    }
}
