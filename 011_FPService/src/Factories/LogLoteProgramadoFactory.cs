/*
 * Builds one log entry per eSocial batch after a scheduled send or query, stamping the current
 * time, batch id, generation date, branch and operation. Each entry gets a status from GetStatus
 * and a text listing the occurrences whose batch equals that batch.
 */
namespace FPService.Factories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using WK;
    using WK.Radar.eSocial;
    using WK.Radar.Folha.eSocial.Objetos;

    internal static class LogLoteProgramadoFactory
    {
        internal static IEnumerable<LogLoteProgramado> Cria(TipoOperacaoLoteProgramado operacao, IEnumerable<LoteEnvioeSocial> lotes, OcorrenciaeSocialCollection ocorrencias)
        {
            var logloteProgramado = new List<LogLoteProgramado>();
            // Each item of the collection is treated as a batch-send exception, since its batch,
            // register, event and message are read below.
            var ocorrenciasCasted = ocorrencias.Cast<OcorrenciaeSocialLoteEnvioException>();
            StringBuilder descricaoOcorrencias = new StringBuilder();
            foreach (var lote in lotes)
            {
                LogLoteProgramado log = new LogLoteProgramado();
                log.DataExecucao = DateTimeHelper.Now;
                log.IdLote = lote.Id;
                log.DataGeracaoLote = lote.DataGeracao;
                log.IdFilialLote = lote.IdFilial;
                log.TipoOperacao = operacao;
                // The status depends on the operation: a send reads the batch's send status, and
                // anything else reads its query status.
                log.StatusOperacao = GetStatus(operacao, lote);
                foreach (var ocorrencia in ocorrenciasCasted.Where(x => lote.Equals(x.Lote)))
                {
                    descricaoOcorrencias.AppendLine(string.Format("Registro: {0} - {1} - Evento: {2} - {3}", 
                        ocorrencia.TipoRegistro,
                        ocorrencia.Registro,
                        ocorrencia.Evento,
                        ocorrencia.Message));
                }

                log.Ocorrencias = descricaoOcorrencias.ToString();
                logloteProgramado.Add(log);
                // The builder is shared across iterations, so clearing it keeps one batch's
                // occurrences out of the next log.
                descricaoOcorrencias.Clear();
            }

            return logloteProgramado;
        }

        private static string GetStatus(TipoOperacaoLoteProgramado operacao, LoteEnvioeSocial lote)
        {
            if (operacao == TipoOperacaoLoteProgramado.Envio)
            {
                // A send status whose integer value is at most 1 is logged with the fixed
                // discarded-due-to-occurrences text. The query branch below applies the same rule
                // to the query status.
                return ((int)lote.StatusEnvio <= 1) ? "Desconsiderado devido ocorrências" : lote.StatusEnvioFormatado;
            }

            return ((int)lote.StatusConsulta <= 1) ? "Desconsiderado devido ocorrências" : lote.StatusConsultaFormatado;
        }
    }
}
