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

    /// <summary>The sending of batches: which may go, the message that carries one, and what eSocial answered.</summary>
    public class EnvioLoteEventosBiz : RadarBiz
    {
        private const string CODIGO_RECEBIDO = "201";

        private TipoIdentificacaoAmbiente ambiente;

        public EnvioLoteEventosBiz(Empresa empresa, TipoIdentificacaoAmbiente ambiente) : base(empresa)
        {
            this.ambiente = ambiente;
        }

        public void SetAmbienteeSocial(TipoIdentificacaoAmbiente ambiente) => this.ambiente = ambiente;

        /// <summary>The batches holding events; each empty one is an occurrence.</summary>
        public IEnumerable<LoteEnvioeSocial> ValidaLotesParaEnvio(IEnumerable<LoteEnvioeSocial> lotes, out OcorrenciaeSocialCollection ocorrencias)
        {
            ocorrencias = new OcorrenciaeSocialCollection();
            var validos = new List<LoteEnvioeSocial>();
            foreach (var lote in lotes)
            {
                if (lote.Eventos.Count == 0)
                    ocorrencias.Add(new OcorrenciaeSocialLoteEnvioException(lote, "Lote sem eventos.", TipoOcorrenciaeSocial.Erro));
                else
                    validos.Add(lote);
            }
            return validos;
        }

        /// <summary>The envelope of the batch: the employer (the branch's CNPJ root) and its events.</summary>
        public XDocument MontaXmlEnvio(LoteEnvioeSocial lote, Filial filial)
        {
            string cnpj = new string((filial?.Cnpj ?? string.Empty).Where(char.IsDigit).ToArray());
            return new XDocument(new XElement("eSocial",
                new XElement("envioLoteEventos", new XAttribute("grupo", (int) lote.Grupo),
                    new XElement("ideEmpregador", new XElement("tpInsc", 1), new XElement("nrInsc", cnpj.Length >= 8 ? cnpj.Substring(0, 8) : cnpj)),
                    new XElement("eventos", lote.Eventos.Select(e => new XElement("evento", new XAttribute("Id", e.IDEvento ?? string.Empty), new XAttribute("tipo", e.Tipo)))))));
        }

        /// <summary>
        /// Reads eSocial's answer: a received batch (201) keeps its protocol and waits to be queried,
        /// its events sent; otherwise it failed validation and the answer's text is the message.
        /// </summary>
        public bool ProcessaRetornoEnvioLote(LoteEnvioeSocial lote, XDocument xRetorno, TipoIdentificacaoAmbiente ambiente, out string mensagem)
        {
            var status = xRetorno.Descendants("status").FirstOrDefault();
            mensagem = (string) status?.Element("descResposta");
            if ((string) status?.Element("cdResposta") != CODIGO_RECEBIDO)
            {
                lote.StatusEnvio = StatusLoteEnvio.ValidadoComErro;
                return false;
            }
            lote.Protocolo = (string) xRetorno.Descendants("protocoloEnvio").FirstOrDefault();
            lote.StatusEnvio = StatusLoteEnvio.Enviado;
            lote.StatusConsulta = StatusLoteConsulta.Sucesso;
            lote.DataEnvio = DateTimeHelper.Now;
            foreach (var evento in lote.Eventos)
                evento.Status = StatusEventoeSocial.Enviado;
            new RegistroeSocialBiz(Empresa, ambiente).AtualizaEventos(lote.Eventos);
            return true;
        }
    }
}
