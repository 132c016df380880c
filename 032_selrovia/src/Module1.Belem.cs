/*
 * Runs every Belem request through itx, which wraps the message in a SOAP envelope with itp, posts
 * it with WebPostAction.Post and unwraps the reply with itq. The code 0, 2 or 4 picks both the
 * operation name and the matching ...Return element, so the same code must reach both helpers.
 * its, itu and itv fix the code for sending, lot query and cancelling; itt returns an empty string
 * without posting.
 */
using System.Net;
using System.Xml;

internal partial class Module1
{
    /// <summary>
    /// The message is HTML-encoded into mensagemXml, so it travels as text, not as child elements.
    /// For any code other than 0, 2 or 4, the message is returned without an envelope.
    /// </summary>
    internal static unsafe string itp(CConexaoBelem* c, string sMensagemXml, int iEnum)
    {
        string sNomeMetodo = string.Empty;
        switch (iEnum)
        {
            case 0:
                {
                    sNomeMetodo = "enviar";
                    break;
                }
            case 2:
                {
                    sNomeMetodo = "consultarLote";
                    break;
                }
            case 4:
                {
                    sNomeMetodo = "cancelar";
                    break;
                }
            default:
                break;
        }
        if (!string.IsNullOrEmpty(sNomeMetodo))
        {
            sMensagemXml = string.Format("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:lot=\"http://siat.nota.belem.pa.gov.br/WsNFe/LoteRps\"><soapenv:Header/><soapenv:Body><lot:{0}><mensagemXml>{1}</mensagemXml></lot:{0}></soapenv:Body></soapenv:Envelope>", sNomeMetodo, WebUtility.HtmlEncode(sMensagemXml));
        }
        return sMensagemXml;
    }

    /// <summary>
    /// Takes the first element named after the operation plus Return and HTML-decodes its text back
    /// into XML. An unknown code leaves the name empty, finds no element, and the InnerText access
    /// throws.
    /// </summary>
    internal static unsafe string itq(CConexaoBelem* c, string sMensagemXml, int iEnum)
    {
        string sNomeMetodo = string.Empty;
        switch (iEnum)
        {
            case 0:
                {
                    sNomeMetodo = "enviarReturn";
                    break;
                }
            case 2:
                {
                    sNomeMetodo = "consultarLoteReturn";
                    break;
                }
            case 4:
                {
                    sNomeMetodo = "cancelarReturn";
                    break;
                }
            default:
                break;
        }

        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(sMensagemXml);
        return WebUtility.HtmlDecode(xmlDocument.GetElementsByTagName(sNomeMetodo)[0].InnerText);
    }


    internal static unsafe string its(CConexaoBelem* c, string sURL, string sMensagemEnvio)
    {
        return itx(c, sURL, sMensagemEnvio, 0);
    }

    internal static unsafe string itt(CConexaoBelem* c, string sURL, string sMensagemEnvio)
    {
        return "";
    }

    internal static unsafe string itu(CConexaoBelem* c, string sURL, string sMensagemEnvio)
    {
        return itx(c, sURL, sMensagemEnvio, 2);
    }

    internal static unsafe string itv(CConexaoBelem* c, string sURL, string sMensagemEnvio)
    {
        return itx(c, sURL, sMensagemEnvio, 4);
    }

    internal static unsafe string itx(CConexaoBelem* c, string sURL, string sMensagemEnvio, int iEnum)
    {
        sMensagemEnvio = itp(c, sMensagemEnvio, iEnum);
        // No SOAP action is sent, and the reply is unwrapped with the same code used to build the
        // request.
        string sRetornoWS2 = WebPostAction.Post(sURL, "", sMensagemEnvio, (CConexaoNFSeBase*)c, false, true, false);
        return itq(c, sRetornoWS2, iEnum);
    }
}
