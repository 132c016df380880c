/*
 * Builds and sends Blumenau ABRASF 2.00 requests. ius puts the header from isn and the data
 * message, each in CDATA, inside a SOAP envelope. iuz and ivb post that envelope to generate an
 * NFS-e or to query one by RPS. Each reply passes through iut and then iuu, which appends a
 * URLConsulta element to a returned Nfse so iuv can read the query link later. iuw and iux set
 * namespaces, version and Id on header and lot elements.
 */
using System;
using System.Xml;

internal partial class Module1
{
    internal static unsafe string iur(CConexaoBlumenau* c)
    {
        return "DataHoraCancelamento";
    }

    /// <summary>
    /// Codes 0, 2 and 4 choose the request element name; any other code leaves it empty. The XML
    /// declaration is stripped from the header before embedding. The data message is embedded
    /// unchanged, so it must not contain "]]&gt;", which would end its CDATA section early.
    /// </summary>
    internal static unsafe string ius(CConexaoBlumenau* c, string sDadosMsg, ushort iTipoRequest)
    {
        string sNomeMetodo = string.Empty;
        switch (iTipoRequest)
        {
            case 0:
                {
                    sNomeMetodo = "GerarNfseRequest";
                    break;
                }
            case 2:
                {
                    sNomeMetodo = "ConsultarNfseRpsRequest";
                    break;
                }
            case 4:
                {
                    sNomeMetodo = "CancelarNfseRequest";
                    break;
                }
            default:
                break;
        }

        string sCabecalho = isn((CConexaoAbrasf200*)c);
        sCabecalho = sCabecalho.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
        string sMensagemEnvio = string.Format("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:nfse=\"http://nfse.abrasf.org.br\"><soapenv:Body><nfse:{2}><nfseCabecMsg><![CDATA[{0}]]></nfseCabecMsg><nfseDadosMsg><![CDATA[{1}]]></nfseDadosMsg></nfse:{2}></soapenv:Body></soapenv:Envelope>", sCabecalho, sDadosMsg, sNomeMetodo);
        return sMensagemEnvio;
    }

    /// <summary>
    /// Only replies containing CompNfse are parsed, and a parse failure is rethrown. The Numero,
    /// Cnpj and CodigoVerificacao nodes returned by jjb fill the link's inum, cnpj and icod
    /// parameters, and the new element goes under the Nfse node.
    /// </summary>
    internal static unsafe string iuu(CConexaoBlumenau* c, string sDadosMsg)
    {
        if (sDadosMsg.Contains("CompNfse"))
        {
            XmlDocument xmlDoc = new XmlDocument();
            Exception cacheException = null;
            try
            {
                xmlDoc.LoadXml(sDadosMsg);
            }
            catch (Exception ex)
            {
                cacheException = ex;
                throw cacheException;
            }
            XmlNode compNFSENode = jjc((CConexaoNFSeBase*)c, "CompNfse", xmlDoc, 0, "");
            if (compNFSENode != null)
            {
                XmlNode nodeNFSE = jjb((CConexaoNFSeBase*)c, "Nfse", xmlDoc, 0, "", true);
                XmlNode numeroNFSE = jjb((CConexaoNFSeBase*)c, "Numero", xmlDoc, 0, "", true);
                XmlNode cnpjPrestadorNFSE = jjb((CConexaoNFSeBase*)c, "Cnpj", xmlDoc, 0, "", true);
                XmlNode verificacaoNFSE = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", xmlDoc, 0, "", true);
                XmlElement urlConsulta = xmlDoc.CreateElement("URLConsulta");
                // The link uses a fixed Blumenau host with ser=E; only the three parameters vary.
                string sURLConsulta1 = $"https://blumenau.simplissweb.com.br/contrib/app/nfse/relatorio?cnpj={cnpjPrestadorNFSE.InnerText}&ser=E&inum={numeroNFSE.InnerText}&icod={verificacaoNFSE.InnerText}";
                urlConsulta.InnerText = sURLConsulta1;
                nodeNFSE.AppendChild(urlConsulta);
                // CreateElement gives URLConsulta no namespace, so under a default namespace the
                // output carries xmlns="", which is removed from the text here.
                return xmlDoc.OuterXml.Replace("xmlns=\"\"", "");
            }
        }
        return sDadosMsg;
    }

    /// <summary>
    /// Returns the text of the URLConsulta node that iuu appended to the reply.
    /// </summary>
    internal static unsafe string iuv(CConexaoBlumenau* c, XmlDocument A_0)
    {
        XmlNode urlConsultaNode = jjb((CConexaoNFSeBase*)c, "URLConsulta", A_0, 0, "", true);
        return urlConsultaNode.InnerText;
    }

    /// <summary>
    /// The header gets the xsi, xsd and ABRASF default namespace declarations plus the version from
    /// hfc. The lot gets only Id and version.
    /// </summary>
    internal static unsafe void iuw(CConexaoBlumenau* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            eCabec.SetAttribute("xmlns:xsi", $"http://www.w3.org/2001/XMLSchema-instance");
            eCabec.SetAttribute("xmlns:xsd", $"http://www.w3.org/2001/XMLSchema");
            eCabec.SetAttribute("xmlns", $"http://www.abrasf.org.br/nfse.xsd");
            eCabec.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    internal static unsafe void iux(CConexaoBlumenau* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Wraps with code 0, posts with the GerarNfse SOAP action, then passes the reply through iut
    /// and then iuu, so iuu sees iut's output.
    /// </summary>
    internal static unsafe string iuz(CConexaoBlumenau* c, string sURL, string sDadosMsg)
    {
        string toReturn1 = null;
        Exception cache1 = null;
        try
        {
            sDadosMsg = ius(c, sDadosMsg, 0);
            toReturn1 = string.Empty;
            toReturn1 = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/INfseService/GerarNfse", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            toReturn1 = iut(c, toReturn1);
            toReturn1 = iuu(c, toReturn1);
            return toReturn1;
        }
        catch (Exception ex)
        {
            cache1 = ex;
            throw cache1;
        }
    }

    /// <summary>
    /// Follows the same steps as iuz, with code 2 and the ConsultarNfseRps SOAP action.
    /// </summary>
    internal static unsafe string ivb(CConexaoBlumenau* c, string sURL, string sDadosMsg)
    {
        string toReturn1 = null;
        Exception cache1 = null;
        try
        {
            sDadosMsg = ius(c, sDadosMsg, 2);
            toReturn1 = string.Empty;
            toReturn1 = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/INfseService/ConsultarNfseRps", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            toReturn1 = iut(c, toReturn1);
            toReturn1 = iuu(c, toReturn1);
            return toReturn1;
        }
        catch (Exception ex)
        {
            cache1 = ex;
            throw cache1;
        }
    }

    /// <summary>
    /// Passes the message straight to iut; nothing is posted.
    /// </summary>
    internal static unsafe string ivd(CConexaoBlumenau* c, string sDadosMsg)
    {
        return iut(c, sDadosMsg);
    }
}
