/*
 * Collects punch records from one time clock for a date range and records the outcome.
 * ColetaMarcacoes gets an import result and per-device log entries from GerenciadorReps, then
 * passes both to GeraLog. GeraLog writes a ColetaAutomaticaLog with the imported and ignored
 * counts and formatted occurrence messages. When device log entries came back, it merges them with
 * every stored log into one entry per IdRep, de-duplicates the events and writes each merged entry
 * back. The three helper services are created lazily on first use and share the company given to
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WK;
using WK.Radar;
using WK.Radar.Ponto.Data;
using WK.Radar.Biz;
using WK.Radar.Ponto.Biz;
using WK.Radar.Ponto.Biz.IntegRep;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Ponto.Objetos.REPs;
using WK.Helpers;

namespace PNService
{
    public class ColetaAutomaticaGerador
    {

        private GerenciadorReps gerenciadorReps;
        private readonly AbreEmpresaResult empresa;
        private LogBiz logBiz;
        private ColetaAutomaticaLogBiz coletaAutomaticaLogBiz;

        /// <summary>
        /// Bound to the constructor's company; ColetaMarcacoes passes its own empresa argument to
        /// the collection call instead.
        /// </summary>
        internal GerenciadorReps GerenciadorReps { get { return gerenciadorReps ?? (gerenciadorReps = new GerenciadorReps(empresa)); } }
        internal LogBiz LogBiz { get { return logBiz ?? (logBiz = new LogBiz(empresa)); } }
        internal ColetaAutomaticaLogBiz ColetaAutomaticaLogBiz { get { return coletaAutomaticaLogBiz ?? (coletaAutomaticaLogBiz = new ColetaAutomaticaLogBiz(empresa)); } }

        public ColetaAutomaticaGerador(AbreEmpresaResult empresa) {
            this.empresa = empresa;
        }

        public void ColetaMarcacoes(AbreEmpresaResult empresa, Rep rep, DateTime inicio, DateTime fim) {
            IList<LogRep> counters;
            // Both bounds are cut to their date part, so yesterday-to-now becomes two whole days;
            // fim keeps its time for the log's Data.
            ResultadoImportacaoAfd resultado = GerenciadorReps.ColetaMarcacoesRep(empresa, rep, inicio.Date, fim.Date, true, out counters);
            GeraLog(resultado, counters, rep, fim);
        }

        private List<string> GetOcorrencias(ResultadoImportacaoAfd resultado) {
            if (resultado == null) {
                // A null result stands for "no collection ran" and yields one fixed message in
                // place of the occurrence list.
                return new List<string>() { "IP da Coleta Automática não cadastrado" };
            }
            var ocorrencias = new List<string>();
            foreach (OcorrenciaException ex in resultado.Ocorrencias) {
                // An AFD occurrence that still allows import gets "(A) ", any other gets "(E) ";
                // detail and inner message follow in parentheses, e.g. "(A) msg (detail) (inner)".
                string s = (ex is OcorrenciaAfdException && ((OcorrenciaAfdException)ex).PermiteImportacao ? "(A) " : "(E) ");
                s += ex.Message + (string.IsNullOrEmpty(ex.DetalheMessage) ? string.Empty : string.Format(" ({0})", ex.DetalheMessage));
                if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.Message)) {
                    s += string.Format(" ({0})", ex.InnerException.Message);
                }
                ocorrencias.Add(s);
            }
            return ocorrencias;
        }

        public void GeraLog(ResultadoImportacaoAfd resultado, IList<LogRep> logRep, Rep rep, DateTime fim) {
            ColetaAutomaticaLog logColeta = new ColetaAutomaticaLog();
            logColeta.IdRep = rep.Id;
            logColeta.Data = fim;
            logColeta.Ignoradas = resultado == null ? 0 : resultado.QtdMarcacoesIgnoradas;
            logColeta.Importadas = resultado == null ? 0 : resultado.QtdMarcacoesImportadas;
            logColeta.Ocorrencias = GetOcorrencias(resultado);
            ColetaAutomaticaLogBiz.Grava(ref logColeta);
            // Any() throws on a null list; the service passes empty lists when it only wants the
            // summary log written.
            if (logRep.Any()) AtualizaLogRep(logRep);
        }

        private void AtualizaLogRep(IEnumerable<LogRep> logRep) {
            IEnumerable<LogRep> logs = AjustaLogsParaGravacao(logRep);
            GravarLogs(logs);
        }

        private IEnumerable<LogRep> AjustaLogsParaGravacao(IEnumerable<LogRep> log) {
            var InseridosPendentes = OrdenaLogs(log).ToList();
            IList<LogRep> gravados = LogBiz.LeTodos().ToList();
            // Pending entries are grouped first, then regrouped together with all stored logs, so
            // a rep present in both ends up as one LogRep: pending rep 3 with [a,b] plus stored
            // rep 3 with [b,c] gives [a,b,b,c].
            IList<LogRep> todos = OrdenaLogs(InseridosPendentes.Concat(gravados)).ToList();
            var comparer = new EventoRepComparer();
            foreach (LogRep item in todos) {
                // Distinct with EventoRepComparer then collapses the repeated b; Funcionarios
                // lists are merged but not de-duplicated.
                item.EventosRep = item.EventosRep.Distinct(comparer).ToList();
            }
            return todos;
        }

        private static IEnumerable<LogRep> OrdenaLogs(IEnumerable<LogRep> log) {
            // Grouping keeps the first-seen order of IdRep values and concatenates each group's
            // events and employees in input order.
            return from logRep in log
                   group logRep by logRep.IdRep into rep
                   select new LogRep(rep.Key, rep.SelectMany(x => x.EventosRep).ToList(), rep.SelectMany(x => x.Funcionarios).ToList());
        }

        private void GravarLogs(IEnumerable<LogRep> logs) {
            foreach (LogRep log in logs) {
                // Every merged entry is written, including stored reps that received nothing new.
                LogBiz.Grava(log);
            }
        }
    }
}
