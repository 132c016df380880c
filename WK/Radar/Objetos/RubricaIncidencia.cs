namespace WK.Radar.Objetos
{
    using System.Collections.Generic;

    /// <summary>
    /// A payroll item's eSocial codes and incidences (INSS, IRRF, FGTS, union dues) in one eSocial
    /// table, monthly and on vacation; the values are those of its latest history.
    /// </summary>
    public class RubricaIncidencia : HistoricoRubricaIncidencia
    {
        public RubricaIncidencia()
        {
        }

        public RubricaIncidencia(Evento evento, ushort idTabelaeSocial)
        {
            IdEvento = evento.Id;
            IdTabelaeSocial = idTabelaeSocial;
            Inicio = evento.InicioHistorico;
        }

        public int Id { get; set; }

        public ushort IdTabelaeSocial { get; set; }

        public ushort IdEvento { get; set; }

        public string CodigoeSocialMensal { get; set; }

        public string CodigoeSocialFerias { get; set; }

        public List<HistoricoRubricaIncidencia> Historicos { get; set; } = new List<HistoricoRubricaIncidencia>();

        /// <summary>Adds the history, in place of one of the same month, and takes its values.</summary>
        public void AdicionaHistorico(HistoricoRubricaIncidencia historico)
        {
            Historicos.RemoveAll(h => h.Inicio == historico.Inicio);
            Historicos.Add(historico);
            IncidenciaMensalINSS = historico.IncidenciaMensalINSS;
            IncidenciaMensalIRRF = historico.IncidenciaMensalIRRF;
            IncidenciaMensalFGTS = historico.IncidenciaMensalFGTS;
            IncidenciaMensalSIND = historico.IncidenciaMensalSIND;
            IncidenciaFeriasINSS = historico.IncidenciaFeriasINSS;
            IncidenciaFeriasIRRF = historico.IncidenciaFeriasIRRF;
            IncidenciaFeriasFGTS = historico.IncidenciaFeriasFGTS;
            IncidenciaFeriasSIND = historico.IncidenciaFeriasSIND;
        }
    }
}
