namespace WK.Radar.Folha.eSocial.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using WK.Radar.Biz;
    using WK.Radar.eSocial;
    using WK.Radar.eSocial.Biz;
    using WK.Radar.Folha.eSocial.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The query of sent batches: which may be queried, the message asking, and the result per event.</summary>
    public class ConsultaLoteEventosBiz : RadarBiz
    {
        private const string CODIGO_PROCESSADO = "201";

        private TipoIdentificacaoAmbiente ambiente;

        public ConsultaLoteEventosBiz(Empresa empresa, TipoIdentificacaoAmbiente ambiente) : base(empresa)
        {
            this.ambiente = ambiente;
        }

        public void SetAmbienteeSocial(TipoIdentificacaoAmbiente ambiente) => this.ambiente = ambiente;

        /// <summary>The batches that have a protocol to query; each other one is an occurrence.</summary>
        public IEnumerable<LoteEnvioeSocial> ValidaLotesParaConsulta(IEnumerable<LoteEnvioeSocial> lotes, out OcorrenciaeSocialCollection ocorrencias)
        {
            ocorrencias = new OcorrenciaeSocialCollection();
            var validos = new List<LoteEnvioeSocial>();
            foreach (var lote in lotes)
            {
                if (string.IsNullOrEmpty(lote.Protocolo))
                    ocorrencias.Add(new OcorrenciaeSocialLoteEnvioException(lote, "Lote sem protocolo de envio.", TipoOcorrenciaeSocial.Erro));
                else
                    validos.Add(lote);
            }
            return validos;
        }

        public XDocument MontaXmlConsulta(LoteEnvioeSocial lote) =>
            new XDocument(new XElement("eSocial", new XElement("consultaLoteEventos", new XElement("protocoloEnvio", lote.Protocolo))));

        /// <summary>
        /// Reads the result: once processed (201) each event gets its receipt, or is processed with
        /// errors where it has none, and the batch is finished; until then it stays as it is.
        /// </summary>
        public void ProcessaRetornoConsultaLote(LoteEnvioeSocial lote, XDocument xRetorno, TipoIdentificacaoAmbiente ambiente)
        {
            if ((string) xRetorno.Descendants("status").FirstOrDefault()?.Element("cdResposta") != CODIGO_PROCESSADO)
                return;
            foreach (var xEvento in xRetorno.Descendants("evento"))
            {
                var evento = lote.Eventos.FirstOrDefault(e => e.IDEvento == (string) xEvento.Attribute("Id"));
                if (evento == null)
                    continue;
                evento.NroRecibo = (string) xEvento.Descendants("nrRecibo").FirstOrDefault();
                evento.Status = string.IsNullOrEmpty(evento.NroRecibo) ? StatusEventoeSocial.ProcessadoComErro : StatusEventoeSocial.Processado;
            }
            lote.StatusConsulta = StatusLoteConsulta.Finalizado;
            new RegistroeSocialBiz(Empresa, ambiente).AtualizaEventos(lote.Eventos);
        }
    }
}
