/*
 * Builds the XML for an eSocial batch send or query, posts it over HTTP and parses the reply. The
 * send message is built with the batch's branch, read by lote.IdFilial. The environment chosen at
 * construction, or later by SetAmbienteeSocial, goes along as the tpAmb query value. A network or
 * XML failure comes back as false with one occurrence instead of an exception.
 */
namespace WK.Radar.Folha.eSocial.ComunicacaoeSocial
{
    using System;
    using System.Configuration;
    using System.Net;
    using System.Text;
    using System.Xml.Linq;
    using WK;
    using WK.Radar.Biz;
    using WK.Radar.eSocial;
    using WK.Radar.Folha.eSocial.Biz;

    /// <summary>
    /// Talks to eSocial's web services: sends a batch and queries its result. The address is the
    /// setting WK_ESOCIAL_ENDERECO (environment) or eSocialEndereco (the program's config).
    /// </summary>
    public class ComunicacaoeSocialClient : IDisposable
    {
        private readonly EnvioLoteEventosBiz envioLoteEventosBiz;
        private readonly ConsultaLoteEventosBiz consultaLoteEventosBiz;
        private readonly FilialBiz filialBiz;
        /// <summary>
        /// Not readonly, so SetAmbienteeSocial can change it between calls.
        /// </summary>
        private TipoIdentificacaoAmbiente ambiente;

        public ComunicacaoeSocialClient(TipoIdentificacaoAmbiente ambiente, EnvioLoteEventosBiz envioLoteEventosBiz, ConsultaLoteEventosBiz consultaLoteEventosBiz, FilialBiz filialBiz)
        {
            this.ambiente = ambiente;
            this.envioLoteEventosBiz = envioLoteEventosBiz;
            this.consultaLoteEventosBiz = consultaLoteEventosBiz;
            this.filialBiz = filialBiz;
        }

        /// <summary>
        /// The address is looked up on every request, so a changed setting applies to the next
        /// send. Without either setting, a built-in default is used.
        /// </summary>
        public static string Endereco =>
            Environment.GetEnvironmentVariable("WK_ESOCIAL_ENDERECO") ?? ConfigurationManager.AppSettings["eSocialEndereco"] ?? "http://127.0.0.1:8780/";

        public void SetAmbienteeSocial(TipoIdentificacaoAmbiente ambiente) => this.ambiente = ambiente;

        /// <summary>
        /// The XML is built before Envia runs, so a failure while building it propagates as an
        /// exception and is not turned into an occurrence.
        /// </summary>
        public bool EnviarLote(LoteEnvioeSocial lote, out XDocument xRetorno, out OcorrenciaCollection ocorrencias) =>
            Envia("envio", envioLoteEventosBiz.MontaXmlEnvio(lote, filialBiz.Le(lote.IdFilial)), out xRetorno, out ocorrencias);

        public bool ConsultarLote(LoteEnvioeSocial lote, out XDocument xRetorno, out OcorrenciaCollection ocorrencias) =>
            Envia("consulta", consultaLoteEventosBiz.MontaXmlConsulta(lote), out xRetorno, out ocorrencias);

        /// <summary>Posts the message to the service; a failure to reach it or read its answer is an occurrence.</summary>
        private bool Envia(string servico, XDocument xml, out XDocument xRetorno, out OcorrenciaCollection ocorrencias)
        {
            // Both outputs are set first. A failure leaves xRetorno null with one occurrence; a
            // success returns an empty collection.
            ocorrencias = new OcorrenciaCollection();
            xRetorno = null;
            try
            {
                // Each request creates and disposes its own WebClient, so the class holds no
                // connection between calls.
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    // The service name is resolved against the address as a relative URI. A base
                    // ending in "/" gets "envio?tpAmb=" plus the environment's number appended;
                    // without the trailing slash, the base's last path segment is replaced.
                    xRetorno = XDocument.Parse(client.UploadString(new Uri(new Uri(Endereco), servico + "?tpAmb=" + (int) ambiente), xml.ToString()));
                }
                return true;
            }
            catch (Exception ex) when (ex is WebException || ex is System.Xml.XmlException)
            {
                ocorrencias.Add(new OcorrenciaException("Falha na comunicação com o eSocial: " + ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Holds nothing to release, since each request disposes its own WebClient.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
