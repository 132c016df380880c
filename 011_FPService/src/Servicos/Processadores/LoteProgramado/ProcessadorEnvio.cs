using FPService.Factories;
using FPService.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using WK;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.eSocial.Data;
using WK.Radar.Folha.eSocial.Biz;
using WK.Radar.Folha.eSocial.ComunicacaoeSocial;
using WK.Radar.Folha.eSocial.Objetos;

namespace FPService.Servicos.Processadores.LoteProgramado
{
    /// <summary>
    /// Sends the batches not yet sent, or sent and refused on validation, and saves each batch
    /// afterwards. One instance can be reused across companies; InicializaBiz rebinds its helpers.
    /// </summary>
    internal class ProcessadorEnvio : IProcessadorLote, IDisposable
    {
        private EnvioLoteEventosBiz envioLoteEventosBiz;
        private WK.Radar.Biz.FilialBiz filialBiz;
        private ComunicacaoeSocialClient comunicacaoeSocialClient;

        public IEnumerable<LogLoteProgramado> Processar(
            ref LoteEnvioeSocial[] lotes,
            AbreEmpresaResult empresa,
            TipoIdentificacaoAmbiente ambiente)
        {
            InicializaBiz(empresa, ambiente);

            var ocorrenciaEnvioCollection = new OcorrenciaeSocialCollection();

            var lotesParaEnvio = envioLoteEventosBiz.ValidaLotesParaEnvio(lotes, out ocorrenciaEnvioCollection)
                .OrderBy(x => x.Id)
                .ToList();

            for (int i = 0; i < lotesParaEnvio.Count; i++)
            {
                var loteEnvio = lotesParaEnvio[i];

                // A batch that could not be sent, or that eSocial refused, is still saved and its
                // failure logged against it; the next batch is sent all the same.
                if (!comunicacaoeSocialClient.EnviarLote(loteEnvio, out var xRetorno, out var ocorrenciasEnvio))
                {
                    ocorrenciaEnvioCollection.AddRange(
                        ocorrenciasEnvio.Select(x => new OcorrenciaeSocialLoteEnvioException(loteEnvio, x.Message, TipoOcorrenciaeSocial.Erro)));
                }
                else if (!envioLoteEventosBiz.ProcessaRetornoEnvioLote(loteEnvio, xRetorno, ambiente, out var mensagem))
                {
                    ocorrenciaEnvioCollection.Add(new OcorrenciaeSocialLoteEnvioException(loteEnvio, mensagem, TipoOcorrenciaeSocial.Erro));
                }

                LoteEnvioeSocialDataService.Instance.Grava(empresa, ambiente, ref loteEnvio);
            }

            return LogLoteProgramadoFactory.Cria(
                TipoOperacaoLoteProgramado.Envio,
                lotes,
                ocorrenciaEnvioCollection);
        }

        /// <summary>
        /// Only batches not sent or refused on validation, whose earliest deadline is at most
        /// diasEnvioAntecipado days away.
        /// </summary>
        public LoteEnvioeSocial[] FiltraLotes(IEnumerable<LoteEnvioeSocial> lotes, ushort diasEnvioAntecipado)
        {
            return lotes
                .Where(x => (x.StatusEnvio == StatusLoteEnvio.NaoEnviado || x.StatusEnvio == StatusLoteEnvio.ValidadoComErro)
                    && x.DataPrazo.Date <= DateTimeHelper.Today.AddDays(diasEnvioAntecipado))
                .ToArray();
        }

        private void InicializaBiz(AbreEmpresaResult empresa, TipoIdentificacaoAmbiente ambiente)
        {
            if (envioLoteEventosBiz is null)
            {
                this.envioLoteEventosBiz = new EnvioLoteEventosBiz(empresa, ambiente);
                this.filialBiz = new WK.Radar.Biz.FilialBiz(empresa);
                this.comunicacaoeSocialClient = new ComunicacaoeSocialClient(ambiente, envioLoteEventosBiz, null, filialBiz);
            }
            else
            {
                envioLoteEventosBiz.Empresa = empresa;
                filialBiz.Empresa = empresa;

                envioLoteEventosBiz.SetAmbienteeSocial(ambiente);
                filialBiz.SetAmbienteeSocial(ambiente);

                comunicacaoeSocialClient.SetAmbienteeSocial(ambiente);
            }
        }

        public void Dispose()
        {
            comunicacaoeSocialClient?.Dispose();
            envioLoteEventosBiz?.Dispose();
            filialBiz?.Dispose();
        }
    }
}
