/*
 * Queries eSocial for the status of lots it has already received and records the outcome.
 * FiltraLotes picks the eligible lots. Processar then sets up or retargets the business objects
 * and client for the given company and environment, validates the lots, polls each valid one up to
 * four times, saves it, and builds log entries from every input lot plus the collected
 * occurrences. The business objects and client persist across calls on the same instance and are
 * released by Dispose.
 */
using FPService.Factories;
using FPService.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using WK;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.eSocial.Data;
using WK.Radar.Folha.eSocial.Biz;
using WK.Radar.Folha.eSocial.ComunicacaoeSocial;
using WK.Radar.Folha.eSocial.Objetos;
using WK.Radar.Folha.Objetos;

namespace FPService.Servicos.Processadores.LoteProgramado
{
    internal class ProcessadorConsulta : IProcessadorLote, IDisposable
    {
        private ConsultaLoteEventosBiz consultaLoteEventosBiz;
        private WK.Radar.Biz.FilialBiz filialBiz;
        private ComunicacaoeSocialClient comunicacaoeSocialClient;

        public IEnumerable<LogLoteProgramado> Processar(
            ref LoteEnvioeSocial[] lotes,
            AbreEmpresaResult empresa,
            TipoIdentificacaoAmbiente ambiente)
        {
            InicializaBiz(empresa, ambiente);

            var ocorrenciaEnvioCollection = new OcorrenciaeSocialCollection();

            // Lots rejected by validation are reported through the out collection, which replaces
            // the empty one created above; valid lots are polled in ascending Id order.
            var lotesParaConsulta = consultaLoteEventosBiz.ValidaLotesParaConsulta(lotes, out ocorrenciaEnvioCollection)
                .OrderBy(x => x.Id)
                .ToList();

            for (int i = 0; i < lotesParaConsulta.Count; i++)
            {
                var loteConsulta = lotesParaConsulta[i];

                var qtdeTentativas = 0;
                var ocorrenciasConsulta = new OcorrenciaCollection();

                // Statuses ordered below Finalizado count as still pending. Each pass, whether the
                // query succeeds or fails, uses one of four attempts.
                while (loteConsulta.StatusConsulta < StatusLoteConsulta.Finalizado
                    && qtdeTentativas < 4)
                {
                    // A failed query turns every message it returned into an error occurrence for
                    // this lot and retries at once, without waiting.
                    if (!comunicacaoeSocialClient.ConsultarLote(
                        loteConsulta,
                        out var xRetorno,
                        out ocorrenciasConsulta))
                    {
                        ocorrenciaEnvioCollection.AddRange(
                            ocorrenciasConsulta.Select(x => new OcorrenciaeSocialLoteEnvioException(
                                    loteConsulta,
                                    x.Message,
                                    TipoOcorrenciaeSocial.Erro)));

                        qtdeTentativas++;
                        continue;
                    }

                    this.consultaLoteEventosBiz.ProcessaRetornoConsultaLote(loteConsulta, xRetorno, ambiente);

                    qtdeTentativas++;

                    // A lot still pending after a successful query waits five seconds. This also
                    // happens after the fourth attempt, so one lot can add up to 20 seconds of
                    // waiting.
                    if (loteConsulta.StatusConsulta < StatusLoteConsulta.Finalizado)
                    {
                        Thread.Sleep(5000);
                    }
                }

                // The lot is saved in whatever state polling left it, including after four failed
                // queries.
                LoteEnvioeSocialDataService.Instance.Grava(empresa, ambiente, ref loteConsulta);
            }

            return LogLoteProgramadoFactory.Cria(
                TipoOperacaoLoteProgramado.Consulta,
                lotes,
                ocorrenciaEnvioCollection);
        }

        public LoteEnvioeSocial[] FiltraLotes(IEnumerable<LoteEnvioeSocial> lotes, ushort diasEnvioAntecipado)
        {
            // Only lots that are not employer-removal lots, that were received by eSocial, and
            // whose consult status is Sucesso, ErroValidacao or AcessoNegado are queried.
            return lotes
                .Where(x => x.LoteRemocaoEmpregador() == false
                    && x.RecebidoPeloeSocial()
                    && (x.StatusConsulta == StatusLoteConsulta.Sucesso
                        || x.StatusConsulta == StatusLoteConsulta.ErroValidacao
                        || x.StatusConsulta == StatusLoteConsulta.AcessoNegado))
                .ToArray();
        }

        private void InicializaBiz(AbreEmpresaResult empresa, TipoIdentificacaoAmbiente ambiente)
        {
            // The first call builds the business objects and the client that wraps them. Later
            // calls keep those objects and only point them at the new company and environment.
            if (consultaLoteEventosBiz is null)
            {
                this.consultaLoteEventosBiz = new ConsultaLoteEventosBiz(empresa, ambiente);
                this.filialBiz = new WK.Radar.Biz.FilialBiz(empresa);
                this.comunicacaoeSocialClient = new ComunicacaoeSocialClient(ambiente, null, consultaLoteEventosBiz, filialBiz);
            }
            else
            {
                consultaLoteEventosBiz.Empresa = empresa;
                filialBiz.Empresa = empresa;

                consultaLoteEventosBiz.SetAmbienteeSocial(ambiente);
                filialBiz.SetAmbienteeSocial(ambiente);

                comunicacaoeSocialClient.SetAmbienteeSocial(ambiente);
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Fields are null-checked because Processar may never have run; disposedValue
                    // makes repeated Dispose calls do nothing.
                    comunicacaoeSocialClient?.Dispose();
                    consultaLoteEventosBiz?.Dispose();
                    filialBiz?.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
