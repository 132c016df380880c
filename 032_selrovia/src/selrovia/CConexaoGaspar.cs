using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;
using selrovia.Gaspar_Cancela_Hom;
using selrovia.Gaspar_Cancela_Pro;
using selrovia.Gaspar_Consulta_Hom;
using selrovia.Gaspar_Consulta_Pro;
using selrovia.Gaspar_Remessa_Hom;
using selrovia.Gaspar_Remessa_Pro;
using selrovia.Validacao;

namespace selrovia
{
    //
    // Resumo:
    //     Classe de conexão com prefeitura de gaspar
    [ComVisible(false)]
    [Serializable]
    public class CConexaoGaspar : CConexaoNFSeBase
    {
        //
        // Resumo:
        //     Retorna string contento tag de data/hora do cancelamento do provedor do parâmetro
        protected override string ObterTagDtHoraCancelamentoNfse()
        {
            // Element name the base class reads the cancellation timestamp from in this provider's
            // reply.
            return "DataHoraCancelamento";
        }

        //
        // Resumo:
        //     Realiza ajustes na estrutura do xml de cabecalho.
        //
        // Parâmetros:
        //   eCabec:
        //     XmlElement de cabec do xml de dados.
        //
        //     "Cabecalho"
        protected override void SalvaCabecProvedor(XmlElement eCabec)
        {
            if (eCabec != null)
            {
                // Setting xmlns as a plain attribute changes only the serialized text, not the
                // element's namespace in the DOM, so it takes effect when the XML is reserialized
                // and reparsed.
                eCabec.SetAttribute("xmlns", StrXMLNS());
            }
        }

        //
        // Resumo:
        //     Realiza ajustes/inclusões na estrutura do xml do lote.
        //
        // Parâmetros:
        //   eLote:
        //     eLote de rps cabec do xml de dados.
        //
        //   sNumLote:
        //     Número do Lote que será enviado.
        //
        //     "LoteRps"
        protected override void SalvaAssinaturaLoteProvedor(XmlElement eLote, string sNumLote)
        {
            if (eLote != null)
            {
                // Gaspar expects lowercase "id"; the Ginfes and Pradopolis classes write "Id". The
                // value for lot 15 is "Lote_15".
                eLote.SetAttribute("id", string.Format("Lote_{0}", sNumLote));
            }
        }

        //
        // Resumo:
        //     Envia o lote de RPS ao webservice da prefeitura de gaspar.
        //
        // Parâmetros:
        //   sURL:
        //     URL Url do webservice para envio da nota do RPS.
        //
        //   sDadosMsg:
        //     XML de dados da mensagem.
        //
        // Retorna:
        //     XML de resposta do webservice.
        [ComVisible(false)]
        protected override string ComandarWebService_EnviarLoteRPS(string sURL, string sDadosMsg)
        {
            // Value 2 means test environment; every other value uses the production proxy.
            if (this.DadosConfiguracao.iHomologacaoProducao == 2)
            {
                Gaspar_Remessa_Hom.NFSEremessa nFSEremessa = new Gaspar_Remessa_Hom.NFSEremessa();
                this.SetHeader(nFSEremessa, sURL);
                return nFSEremessa.recepcionarLoteRps(sDadosMsg);
            }
            Gaspar_Remessa_Pro.NFSEremessa nFSEremessa2 = new Gaspar_Remessa_Pro.NFSEremessa();
            this.SetHeader(nFSEremessa2, sURL);
            return nFSEremessa2.recepcionarLoteRps(sDadosMsg);
        }

        //
        // Resumo:
        //     Consulta a situação do lote no webservice da prefeitura de gaspar.
        //
        // Parâmetros:
        //   sURL:
        //     URL Url do webservice de consulta.
        //
        //   sDadosMsg:
        //     XML de dados da mensagem.
        //
        // Retorna:
        //     XML de resposta do webservice.
        [ComVisible(false)]
        protected override string ComandarWebService_ConsultarSituacaoLoteRPS(string sURL, string sDadosMsg)
        {
            // Same test/production split as the lot send, using the consultation proxy.
            if (this.DadosConfiguracao.iHomologacaoProducao == 2)
            {
                Gaspar_Consulta_Hom.NFSEconsulta nFSEconsulta = new Gaspar_Consulta_Hom.NFSEconsulta();
                this.SetHeader(nFSEconsulta, sURL);
                return nFSEconsulta.consultarSituacaoLoteRps(sDadosMsg);
            }
            Gaspar_Consulta_Pro.NFSEconsulta nFSEconsulta2 = new Gaspar_Consulta_Pro.NFSEconsulta();
            this.SetHeader(nFSEconsulta2, sURL);
            return nFSEconsulta2.consultarSituacaoLoteRps(sDadosMsg);
        }

        //
        // Resumo:
        //     Retorna o XML do Nota.
        //
        // Parâmetros:
        //   sURL:
        //     URL do Webservice responsável por retornar o XML das notas do Lote.
        //
        //   sDadosMsg:
        //     Dados da mensagem que será consumida pelo webservice.
        [ComVisible(false)]
        protected override string ComandarWebService_ConsultarLoteRPS(string sURL, string sDadosMsg)
        {
            // This provider's lot query only answers reliably after processing finishes, so the
            // request is renamed to a situation query first to check status.
            string s = sDadosMsg.Replace("ConsultarLoteRpsEnvio", "ConsultarSituacaoLoteRpsEnvio");
            string text = base.ConsultarSituacaoLote(s);
            // Situation 4 is the only state in which the full lot is fetched; for any other state
            // the situation reply is returned, renamed so callers parse it as a lot reply.
            if (text.Contains("<Situacao>4</Situacao>"))
            {
                if (this.DadosConfiguracao.iHomologacaoProducao == 2)
                {
                    Gaspar_Consulta_Hom.NFSEconsulta nFSEconsulta = new Gaspar_Consulta_Hom.NFSEconsulta();
                    this.SetHeader(nFSEconsulta, sURL);
                    return nFSEconsulta.consultarLoteRps(sDadosMsg);
                }
                Gaspar_Consulta_Pro.NFSEconsulta nFSEconsulta2 = new Gaspar_Consulta_Pro.NFSEconsulta();
                this.SetHeader(nFSEconsulta2, sURL);
                return nFSEconsulta2.consultarLoteRps(sDadosMsg);
            }
            // Renaming the root lets the caller's lot-reply parser read the status or error
            // message unchanged.
            return text.Replace("ConsultarSituacaoLoteRpsResposta", "ConsultarLoteRpsResposta");
        }

        //
        // Resumo:
        //     Consulta a NFSE por RPS no webservice da prefeitura de gaspar.
        //
        // Parâmetros:
        //   sURL:
        //     Url do webservice para consulta.
        //
        //   sDadosMsg:
        //     XML de dados da requisição.
        //
        // Retorna:
        //     XML de resposta do webservice.
        [ComVisible(false)]
        protected override string ComandarWebService_ConsultarNfseRPS(string sURL, string sDadosMsg)
        {
            // Uses the same consultation proxy classes as the lot situation query.
            if (this.DadosConfiguracao.iHomologacaoProducao == 2)
            {
                Gaspar_Consulta_Hom.NFSEconsulta nFSEconsulta = new Gaspar_Consulta_Hom.NFSEconsulta();
                this.SetHeader(nFSEconsulta, sURL);
                return nFSEconsulta.consultarNfsePorRps(sDadosMsg);
            }
            Gaspar_Consulta_Pro.NFSEconsulta nFSEconsulta2 = new Gaspar_Consulta_Pro.NFSEconsulta();
            this.SetHeader(nFSEconsulta2, sURL);
            return nFSEconsulta2.consultarNfsePorRps(sDadosMsg);
        }

        //
        // Resumo:
        //     Envia o cancelamento de NFSE ao webservice da prefeitura de gaspar.
        //
        // Parâmetros:
        //   sURL:
        //     URL do webservice de cancelamento.
        //
        //   sDadosMsg:
        //     Dados em XML do cancelamento.
        //
        // Retorna:
        //     XML de resposta.
        [ComVisible(false)]
        protected override string ComandarWebService_CancelarNfse(string sURL, string sDadosMsg)
        {
            // The cancellation service has its own proxy pair, separate from remessa and consulta.
            if (this.DadosConfiguracao.iHomologacaoProducao == 2)
            {
                Gaspar_Cancela_Hom.NFSEcancelamento nFSEcancelamento = new Gaspar_Cancela_Hom.NFSEcancelamento();
                this.SetHeader(nFSEcancelamento, sURL);
                return nFSEcancelamento.cancelarNfse(sDadosMsg);
            }
            Gaspar_Cancela_Pro.NFSEcancelamento nFSEcancelamento2 = new Gaspar_Cancela_Pro.NFSEcancelamento();
            this.SetHeader(nFSEcancelamento2, sURL);
            return nFSEcancelamento2.cancelarNfse(sDadosMsg);
        }
    }
}
