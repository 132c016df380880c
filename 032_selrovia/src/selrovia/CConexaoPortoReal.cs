using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;
using System.Net;
using System.ServiceModel;

namespace selrovia
{
    //
    // Resumo:
    //     Classe de conexão com prefeitura Porto Real
    [ComVisible(false)]
    [Serializable]
    public partial class CConexaoPortoReal : CConexaoISSONLINEBase
    {
        #region DEFINIÇÕES
                    //
        // Resumo:
        //     Método responsável por enviar os dados via GET ou POST para o provedor do parâmetro.        
        //
        // Parâmetros:
        //   sURL:
        //     URL WebService.
        //
        //   sDadosMsg:
        //     XML que será enviado.
        protected override string WebPost(string sURL, string sDadosMsg)
        {
            string text = null;

            try
            {
                // Argument 0 selects how the outgoing message is prepared for a send; each
                // operation below passes its own code: 1 NFSe by RPS, 2 lot, 4 lot by protocol.
                sDadosMsg = RetornoMsgConsulta(sDadosMsg, 0);

                text = string.Empty;
                // Every operation posts to the same action path; the payload prepared above alone
                // distinguishes them.
                text = WebPostAction.Post(sURL, "nfseaction/ANFSE.Execute", sDadosMsg, this, true, false, false);
                text = RetornoMsgRetornoEnvio(text);

            }
            catch (Exception ex)
            {

                // "throw ex" resets the stack trace to this line.
                throw ex;
            }
            return text;
        }

        //
        // Resumo:
        //     Retorna somente a mensagem que veio na TAG Mensagem.
        //
        // Parâmetros:
        //   sDadosMsg:
        //     The s dados MSG.
        protected override string RetornoMsgRetornoEnvio(string sDadosMsg)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(sDadosMsg);
            // The reply's real content is escaped inside the first Mensagem element, so it is
            // unescaped back into XML text. With no Mensagem element, indexing [0] yields null and
            // the call throws.
            return WebUtility.HtmlDecode(xmlDocument.GetElementsByTagName("Mensagem")[0].InnerXml);

        }

        //
        // Resumo:
        //     Envia solicitação de Consulta do RPS.
        //
        // Parâmetros:
        //   sURL:
        //     URL para WebService de consulta do RPS na prefeitura.
        //
        //   sDadosMsg:
        //     Dados XMl para pesquisa do NFSE.
        protected override string ComandarWebService_ConsultarNfseRPS(string sURL, string sDadosMsg)
        {
            string text = null;

            try
            {
                sDadosMsg = RetornoMsgConsulta(sDadosMsg, 1);

                text = string.Empty;
                text = WebPostAction.Post(sURL, "nfseaction/ANFSE.Execute", sDadosMsg, this, true, false, false);
                text = RetornoMsgRetornoEnvio(text);
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return text;
        }

        //
        // Resumo:
        //     Envia solicitação de Consulta o Lote do RPS.
        //
        // Parâmetros:
        //   sURL:
        //     URL para WebService de consulta do Lote do RPS na prefeitura.
        //
        //   sDadosMsg:
        //     Dados XMl para pesquisa do NFSE.
        protected override string ComandarWebService_ConsultarLoteRPS(string sURL, string sDadosMsg)
        {
            string text = null;

            try
            {
                sDadosMsg = RetornoMsgConsulta(sDadosMsg, 2);

                text = string.Empty;
                text = WebPostAction.Post(sURL, "nfseaction/ANFSE.Execute", sDadosMsg, this, true, false, false);
                text = RetornoMsgRetornoEnvio(text);
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return text;
        }

        //
        // Resumo:
        //     Envia solicitação de Consulta dos Lotes do RPS por Protocolo.
        //
        // Parâmetros:
        //   sURL:
        //     URL para WebService de consulta do Lote do RPS na prefeitura.
        //
        //   sDadosMsg:
        //     Dados XMl para pesquisa do NFSE.
        protected override string ComandarWebService_ConsultarLotePorProtocoloRPS(string sURL, string sDadosMsg)
        {
            string text = null;

            try
            {
                sDadosMsg = RetornoMsgConsulta(sDadosMsg, 4);

                text = string.Empty;
                text = WebPostAction.Post(sURL, "nfseaction/ANFSE.Execute", sDadosMsg, this, true, false, false);
                text = RetornoMsgRetornoEnvio(text);
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return text;
        }

        #endregion
    }
}
