using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;
using selrovia.Validacao;
using System.Net;
using System.IO;
using System.ServiceModel;

namespace selrovia
{
    //
    // Resumo:
    //     Classe de conexão com prefeitura do parâmetro
    [ComVisible(false)]
    [Serializable]
    public class CConexaoFlorianopolis : CConexaoNFSeBase
    {
        //
        // Resumo:
        //     Método responsável por salvar o cabeçalho
        //
        // Parâmetros:
        //   eCabec:
        //     The e cabec.
        //
        //     "cabecalho"
        protected override void SalvaCabecProvedor(XmlElement eCabec)
        {
        }

        //
        // Resumo:
        //     Salva dados específicos para assinatura do lote no provedor.
        //
        // Parâmetros:
        //   eLote:
        //     The e lote.
        //
        //   sNumLote:
        //     "LoteRps"
        protected override void SalvaAssinaturaLoteProvedor(XmlElement eLote, string sNumLote)
        {
        }

        //
        // Resumo:
        //     Método responsável por retornar a Referência da assinatura.
        protected override string ReferenciaAssinaturaProvedor()
        {
            // No signature reference is used for this provider; the empty string means the base
            // class gets none.
            return "";
        }

        //
        // Resumo:
        //     Obter o link para consulta da NFSE do provedor.
        //
        // Parâmetros:
        //   sURL:
        //     The s URL.
        protected override string ObterLinkRetorno(string sURL)
        {
            // An empty string is returned when the service replies with no body; failures other
            // than WebException propagate to the caller.
            string result = null;
            HttpWebResponse response = null;
            StreamReader reader = null;
            result = string.Empty;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sURL);
            try
            {
                request.Method = "GET";
                request.Accept = "application/json";
                response = (HttpWebResponse)request.GetResponse();
                reader = new StreamReader(response.GetResponseStream());
                result = reader.ReadToEnd();
            }
            catch (WebException ex)
            {
                // A 4xx/5xx reply still carries a body with the provider's message, so that body
                // is returned instead of throwing. ex.Response is null when no reply arrived at
                // all (DNS or timeout).
                result = ex.Response != null ? new StreamReader(ex.Response.GetResponseStream()).ReadToEnd() : ex.Message;
            }
            return result;
        }
    }
}
