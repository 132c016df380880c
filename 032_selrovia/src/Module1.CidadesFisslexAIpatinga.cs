/*
 * Holds NFS-e connection handlers as static methods on a shared partial class, each taking a raw
 * pointer to a connection struct whose fields are read at fixed offsets. Most send paths follow
 * one shape: choose the _Hom or _Pro proxy, or a URL segment, from nfo at offset 1392, hand the
 * proxy to jiz with the URL, send, then post-process the reply with helpers such as hyv, hxd, hxa
 * or jfm. Several paths wrap the header from isn and the payload, both HTML-encoded, in
 * nfseCabecMsg and nfseDadosMsg elements. Other methods turn RPS files into control files on disk,
 * and one path uploads a multipart form with Basic authentication. The two serializer fields are
 * lazily built caches shared by every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

internal partial class Module1
{
/// <summary>
/// Serializer for the _Hom request type. hwr builds it on first use and reuses it on later calls;
/// it is static, so every connection shares it.
/// </summary>
private static XmlSerializer xsConsultaSituacaoLoteRpsHom;
/// <summary>
/// Serializer for the _Pro request type, built and cached the same way as the _Hom one.
/// </summary>
private static XmlSerializer xsConsultaSituacaoLoteRpsPro;

/// <summary>
/// Deserializes the caller's XML into the proxy's request object and calls Execute.
/// SerializarComRaiz then writes the typed response back out with the root
/// ConsultarSituacaoLoteRpsResposta. The _Hom and _Pro proxies have distinct generated types, so
/// each branch needs its own serializer.
/// </summary>
internal static unsafe string hwr(CConexaoFisslex* c, string sURL, string sDadosMsg)
{
    selrovia.Fisslex_ConsultaSituacaoLoteRps_Pro.ConsultarSituacaoLoteRpsEnvio consultarSituacaoLoteRpsEnvio;
    selrovia.Fisslex_ConsultaSituacaoLoteRps_Pro.WS_ConsultarSituacaoLoteRps wS_ConsultarSituacaoLoteRps;
    selrovia.Fisslex_ConsultaSituacaoLoteRps_Hom.WS_ConsultarSituacaoLoteRps wS_ConsultarSituacaoLoteRps2;
    // Root-name override passed to both serializers, so the incoming document is matched by its
    // ConsultarSituacaoLoteRpsEnvio element; no namespace is set on it here.
    XmlRootAttribute xmlRootAttribute = new XmlRootAttribute("ConsultarSituacaoLoteRpsEnvio");
    selrovia.Fisslex_ConsultaSituacaoLoteRps_Pro.ConsultarSituacaoLoteRpsResposta consultarSituacaoLoteRpsResposta;
    // When nfo on the data at offset 1392 returns 2, the _Hom proxy is used; any other value falls
    // through to the _Pro path below.
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        wS_ConsultarSituacaoLoteRps2 = new selrovia.Fisslex_ConsultaSituacaoLoteRps_Hom.WS_ConsultarSituacaoLoteRps();
        selrovia.Fisslex_ConsultaSituacaoLoteRps_Hom.ConsultarSituacaoLoteRpsEnvio consultarSituacaoLoteRpsEnvio2 = new selrovia.Fisslex_ConsultaSituacaoLoteRps_Hom.ConsultarSituacaoLoteRpsEnvio();
        // The proxy goes through jiz with sURL before Execute is called.
        jiz((CConexaoNFSeBase*)c, wS_ConsultarSituacaoLoteRps2, sURL);
        // XmlSerializer construction is costly, so the instance is built once and later calls
        // reuse the cached one.
        if (xsConsultaSituacaoLoteRpsHom == null)
        {
            xsConsultaSituacaoLoteRpsHom = new XmlSerializer(consultarSituacaoLoteRpsEnvio2.GetType(), xmlRootAttribute);
        }
        // The empty instance created above is replaced by the deserialized one. A malformed
        // sDadosMsg makes Deserialize throw InvalidOperationException, which reaches the caller.
        consultarSituacaoLoteRpsEnvio2 = (selrovia.Fisslex_ConsultaSituacaoLoteRps_Hom.ConsultarSituacaoLoteRpsEnvio)xsConsultaSituacaoLoteRpsHom.Deserialize(new StringReader(sDadosMsg));
        selrovia.Fisslex_ConsultaSituacaoLoteRps_Hom.ConsultarSituacaoLoteRpsResposta consultarSituacaoLoteRpsResposta2 = wS_ConsultarSituacaoLoteRps2.Execute(consultarSituacaoLoteRpsEnvio2);
        return SerializarComRaiz((CConexaoNFSe*)c, consultarSituacaoLoteRpsResposta2, consultarSituacaoLoteRpsResposta2.GetType(), "ConsultarSituacaoLoteRpsResposta");
    }
    // Mirrors the branch above, using the _Pro types and the _Pro serializer cache.
    wS_ConsultarSituacaoLoteRps = new selrovia.Fisslex_ConsultaSituacaoLoteRps_Pro.WS_ConsultarSituacaoLoteRps();
    consultarSituacaoLoteRpsEnvio = new selrovia.Fisslex_ConsultaSituacaoLoteRps_Pro.ConsultarSituacaoLoteRpsEnvio();
    jiz((CConexaoNFSeBase*)c, wS_ConsultarSituacaoLoteRps, sURL);
    if (xsConsultaSituacaoLoteRpsPro == null)
    {
        xsConsultaSituacaoLoteRpsPro = new XmlSerializer(consultarSituacaoLoteRpsEnvio.GetType(), xmlRootAttribute);
    }
    consultarSituacaoLoteRpsEnvio = (selrovia.Fisslex_ConsultaSituacaoLoteRps_Pro.ConsultarSituacaoLoteRpsEnvio)xsConsultaSituacaoLoteRpsPro.Deserialize(new StringReader(sDadosMsg));
    consultarSituacaoLoteRpsResposta = wS_ConsultarSituacaoLoteRps.Execute(consultarSituacaoLoteRpsEnvio);
    return SerializarComRaiz((CConexaoNFSe*)c, consultarSituacaoLoteRpsResposta, consultarSituacaoLoteRpsResposta.GetType(), "ConsultarSituacaoLoteRpsResposta");
}

/// <summary>
/// Cancels an NFS-e by passing sDadosMsg as a plain string to the proxy's Execute and returning its
/// string reply as is. Unlike hwr, no typed serialization happens.
/// </summary>
internal static unsafe string hws(CConexaoFisslex* c, string sURL, string sDadosMsg)
{
    new XmlRootAttribute("CancelarNfseEnvio").Namespace = hdx((CConexaoNFSeBase*)c);
    selrovia.Fisslex_CancelarNfse_Pro.WS_CancelarNfse wS_CancelarNfse;
    // Same selector as in hwr: 2 picks the _Hom proxy, anything else the _Pro one.
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        selrovia.Fisslex_CancelarNfse_Hom.WS_CancelarNfse wS_CancelarNfse2 = new selrovia.Fisslex_CancelarNfse_Hom.WS_CancelarNfse();
        jiz((CConexaoNFSeBase*)c, wS_CancelarNfse2, sURL);
        return wS_CancelarNfse2.Execute(sDadosMsg);
    }
    wS_CancelarNfse = new selrovia.Fisslex_CancelarNfse_Pro.WS_CancelarNfse();
    jiz((CConexaoNFSeBase*)c, wS_CancelarNfse, sURL);
    return wS_CancelarNfse.Execute(sDadosMsg);
}

/// <summary>
/// Always returns the element name DataHora; c is not read.
/// </summary>
internal static unsafe string hwy(CConexaoFormosa* c)
{
    return "DataHora";
}

/// <summary>
/// Sets the header's versao attribute from hfc; a null element is ignored.
/// </summary>
internal static unsafe void hwz(CConexaoFormosa* c, XmlElement eCabec)
{
    if (eCabec != null)
    {
        eCabec.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
    }
}

/// <summary>
/// When the reply holds CompNfse, appends a URLConsulta child to the Nfse element whose text ends
/// with the CodigoVerificacao value. Otherwise the input string is returned untouched.
/// CreateElement without a namespace under a namespaced parent serializes as xmlns="", so those
/// blank declarations are stripped from the output.
/// </summary>
internal static unsafe string hxa(CConexaoFormosa* c, string sDadosMsg)
{
    XmlDocument xmlDocument = new XmlDocument();
    xmlDocument.LoadXml(sDadosMsg);
    if (jjc((CConexaoNFSeBase*)c, "CompNfse", xmlDocument, 0, "") != null)
    {
        // These two lookups go through jjb and their results are used directly, while the CompNfse
        // probe above uses jjc and is checked for null.
        XmlNode xmlNode = jjb((CConexaoNFSeBase*)c, "Nfse", xmlDocument, 0, "", true);
        XmlNode xmlNode2 = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", xmlDocument, 0, "", true);
        XmlElement xmlElement = xmlDocument.CreateElement("URLConsulta");
        // The verification code becomes the last path segment of a fixed base address.
        string innerText = string.Format("http://gestao.formosa.go.gov.br/sig/app.html#/servicosonline/validanfe/{0}", xmlNode2.InnerText);
        xmlElement.InnerText = innerText;
        xmlNode.AppendChild(xmlElement);
        return xmlDocument.OuterXml.Replace("xmlns=\"\"", "");
    }
    return sDadosMsg;
}

/// <summary>
/// Reads back the text of a URLConsulta element, such as the one hxa appends; the lookup result is
/// used without a null check.
/// </summary>
internal static unsafe string hxb(CConexaoFormosa* c, XmlDocument A_0)
{
    return jjb((CConexaoNFSeBase*)c, "URLConsulta", A_0, 0, "", true).InnerText;
}

/// <summary>
/// Wraps the message in an operation element chosen by iEnum. Codes 0, 1, 2 and 4 map to a name; 3
/// and any unlisted code leave text empty, so sMensagemXml comes back unchanged. Example: iEnum 1
/// yields a ConsultarLoteRpsRequest root whose two children carry the escaped header and payload.
/// </summary>
internal static unsafe string hxc(CConexaoFormosa* c, string sMensagemXml, int iEnum)
{
    string text = string.Empty;
    int num = iEnum;
    switch (num)
    {
        case 0:
            text = "RecepcionarLoteRpsRequest";
            break;
        case 1:
            text = "ConsultarLoteRpsRequest";
            break;
        case 2:
            text = "ConsultarNfsePorRpsRequest";
            break;
        case 3:
            break;
        case 4:
            text = "CancelarNfseRequest";
            break;
    }
    if (!string.IsNullOrEmpty(text))
    {
        string text2 = isn((CConexaoAbrasf200*)c);
        // Removes the header's XML declaration, which could not appear inside nfseCabecMsg. Only
        // this exact double-quoted UTF-8 form is matched.
        text2 = text2.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
        // HtmlEncode escapes angle brackets, ampersands and quotes, so both documents travel as
        // text content rather than child elements. The empty xmlns keeps the two children out of
        // the wrapper's namespace.
        sMensagemXml = string.Format("<{0} xmlns=\"http://services.nfse\"><nfseCabecMsg xmlns=\"\">{1}</nfseCabecMsg><nfseDadosMsg xmlns=\"\">{2}</nfseDadosMsg></{0}>", text, WebUtility.HtmlEncode(text2), WebUtility.HtmlEncode(sMensagemXml));
    }
    return sMensagemXml;
}

/// <summary>
/// Id becomes Lote_ plus the number (15 gives Lote_15), and versao comes from hfc; null is ignored.
/// </summary>
internal static unsafe void hxe(CConexaoFormosa* c, XmlElement eLote, string sNumLote)
{
    if (eLote != null)
    {
        eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
        eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
    }
}

/// <summary>
/// Throws CNFSAUTOException when nfo returns 2, the value other methods route to _Hom. Otherwise
/// the message is wrapped with hxc code 1, posted with the ConsultarLoteRps action, and the reply
/// goes through hxd and then hxa, which may add URLConsulta.
/// </summary>
internal static unsafe string hxg(CConexaoFormosa* c, string sURL, string sDadosMsg)
{
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        throw new CNFSAUTOException("Não existe ambiente de homologação para esta prefeitura.");
    }
    sDadosMsg = hxc(c, sDadosMsg, 1);
    string text = WebPostAction.Post(sURL, "http://services.nfse/ConsultarLoteRps", sDadosMsg, (CConexaoNFSeBase*)c, false, true, true);
    // hxd runs on the raw reply before hxa parses it as XML.
    text = hxd(c, text);
    return hxa(c, text);
}

/// <summary>
/// Same flow as hxg, but with hxc code 2 and the ConsultarNfsePorRps action.
/// </summary>
internal static unsafe string hxh(CConexaoFormosa* c, string sURL, string sDadosMsg)
{
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        throw new CNFSAUTOException("Não existe ambiente de homologação para esta prefeitura.");
    }
    sDadosMsg = hxc(c, sDadosMsg, 2);
    string text = WebPostAction.Post(sURL, "http://services.nfse/ConsultarNfsePorRps", sDadosMsg, (CConexaoNFSeBase*)c, false, true, true);
    text = hxd(c, text);
    return hxa(c, text);
}

/// <summary>
/// Turns an RPS file into a control file. If the control file already exists, the RPS file is only
/// deleted. Otherwise a LoteInfo skeleton with empty status flags is written, the RPS document is
/// imported under Lote/Rps, the control file is saved and the RPS file is deleted. Returns 0 on
/// every path that does not throw.
/// </summary>
internal static unsafe int hxp(CConexaoGiapBase* c, string sArquivo)
{
    // Replace changes every occurrence, directory names included; lote\RPS_7.xml becomes
    // lote\CONTROL_7.xml.
    string text = sArquivo.Replace("RPS", "CONTROL");
    // An unchanged path means RPS did not appear. Without this check the control path would equal
    // the RPS path, and the writer below would overwrite the source.
    if (text == sArquivo)
    {
        throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
    }
    // An existing control file takes precedence, and nothing is merged into it.
    if (File.Exists(text))
    {
        File.Delete(sArquivo);
        return 0;
    }
    XmlDocument xmlDocument = new XmlDocument();
    // The source is parsed before anything is written, so a parse error throws and leaves both
    // files in place.
    xmlDocument.Load(sArquivo);
    // Indented UTF-8 writer for the skeleton: LoteInfo with five empty flag elements, then Lote
    // holding an empty Rps.
    XmlTextWriter xmlTextWriter = new XmlTextWriter(text, Encoding.UTF8)
    {
        Formatting = Formatting.Indented
    };
    xmlTextWriter.WriteStartElement("LoteInfo");
    xmlTextWriter.WriteStartElement("ConseguiuEnviarLote");
    xmlTextWriter.WriteEndElement();
    xmlTextWriter.WriteStartElement("ConseguiuConsultarNFSe");
    xmlTextWriter.WriteEndElement();
    xmlTextWriter.WriteStartElement("GravouStatusFT");
    xmlTextWriter.WriteEndElement();
    xmlTextWriter.WriteStartElement("GravouProtocolo");
    xmlTextWriter.WriteEndElement();
    xmlTextWriter.WriteStartElement("TentouEnviarEmail");
    xmlTextWriter.WriteEndElement();
    xmlTextWriter.WriteStartElement("Lote");
    xmlTextWriter.WriteStartElement("Rps");
    xmlTextWriter.WriteEndElement();
    xmlTextWriter.WriteEndElement();
    xmlTextWriter.WriteEndElement();
    xmlTextWriter.Flush();
    // The writer must be closed before Load below reopens the same file.
    xmlTextWriter.Close();
    XmlDocument xmlDocument2 = new XmlDocument();
    xmlDocument2.Load(text);
    // If jjc finds no Rps, the import is skipped, but the file is still saved and the source
    // deleted.
    XmlNode xmlNode = jjc((CConexaoNFSeBase*)c, "Rps", xmlDocument2, 0, "");
    if (xmlNode != null)
    {
        // ImportNode copies the root into xmlDocument2, because a node can only be appended within
        // the document that owns it.
        xmlNode.AppendChild(xmlDocument2.ImportNode(xmlDocument.DocumentElement, true));
    }
    xmlDocument2.Save(text);
    File.Delete(sArquivo);
    return 0;
}

/// <summary>
/// Processes a control file. Returns 1 at once when the int at offset 388 is nonzero and nam() is
/// true. Otherwise it returns 1 if iqm reports nonzero, 0 if ConseguiuEnviarLote reads "1", and for
/// any other value the result of hxr. The finally block passes the document to naq even when a step
/// threw.
/// </summary>
internal static unsafe int hxq(CConexaoGiapBase* c, string sArquivo)
{
    bool flag = *(int*)((nint)c + 388) != 0;
    if (flag && nam())
    {
        return 1;
    }
    XmlDocument xmlDocument = new XmlDocument();
    // Loading happens before the try, so a load failure never reaches naq.
    xmlDocument.Load(sArquivo);
    int result;
    try
    {
        if (iqm((CConexaoNFSe*)c, xmlDocument) != 0)
        {
            result = 1;
        }
        else if (jjb((CConexaoNFSeBase*)c, "ConseguiuEnviarLote", xmlDocument, 0, "", true).InnerText == "1")
        {
            if (jjc((CConexaoNFSeBase*)c, "ListaErrosEnvioLote", xmlDocument, 0, "") != null)
            {
                result = 0;
            }
            else
            {
                result = 0;
            }
        }
        else
        {
            // Any other flag text, including the empty element that hxp writes, goes to hxr with
            // the loaded document.
            result = hxr(c, sArquivo, xmlDocument);
        }
    }
    finally
    {
        // naq is skipped when the path no longer exists after the steps above.
        if (File.Exists(sArquivo))
        {
            naq(xmlDocument, sArquivo);
        }
    }
    return result;
}

/// <summary>
/// Always returns a fixed relative path to the RPS identification inside the declaration; c is not
/// read.
/// </summary>
internal static unsafe string hxz(CConexaoGuaratingueta* c)
{
    return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
}

/// <summary>
/// Always returns DataHora, as the other connection types here do.
/// </summary>
internal static unsafe string hyd(CConexaoGuaratingueta* c)
{
    return "DataHora";
}

/// <summary>
/// Id is IdLote joined to the number with no separator (8 gives IdLote8), unlike the Lote_ prefix
/// used by the other handlers.
/// </summary>
internal static unsafe void hye(CConexaoGuaratingueta* c, XmlElement eLote, string sNumLote)
{
    if (eLote != null)
    {
        eLote.SetAttribute("Id", string.Format("IdLote{0}", sNumLote));
        eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
    }
}

/// <summary>
/// Leaves the header element unchanged for this connection type.
/// </summary>
internal static unsafe void hyf(CConexaoGuaratingueta* c, XmlElement eCabec)
{
}

/// <summary>
/// Sends a lot synchronously, using the header from isn and the nfo value 2 test to choose the _Hom
/// or _Pro service class. The next four methods repeat this shape and differ only in the proxy
/// method they call.
/// </summary>
internal static unsafe string hyh(CConexaoGuaratingueta* c, string sURL, string sDadosMsg)
{
    // The header is computed before branching because both proxies take it as their first
    // argument.
    string text = isn((CConexaoAbrasf200*)c);
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        selrovia.Guaratingueta_Hom.NfseWSService nfseWSService = new selrovia.Guaratingueta_Hom.NfseWSService();
        jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
        return nfseWSService.RecepcionarLoteRpsSincrono(text, sDadosMsg);
    }
    selrovia.Guaratingueta_Pro.NfseWSService nfseWSService2 = new selrovia.Guaratingueta_Pro.NfseWSService();
    jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
    return nfseWSService2.RecepcionarLoteRpsSincrono(text, sDadosMsg);
}

/// <summary>
/// Lot query through ConsultarLoteRps, with the same header and selection as hyh.
/// </summary>
internal static unsafe string hyi(CConexaoGuaratingueta* c, string sURL, string sDadosMsg)
{
    string text = isn((CConexaoAbrasf200*)c);
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        selrovia.Guaratingueta_Hom.NfseWSService nfseWSService = new selrovia.Guaratingueta_Hom.NfseWSService();
        jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
        return nfseWSService.ConsultarLoteRps(text, sDadosMsg);
    }
    selrovia.Guaratingueta_Pro.NfseWSService nfseWSService2 = new selrovia.Guaratingueta_Pro.NfseWSService();
    jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
    return nfseWSService2.ConsultarLoteRps(text, sDadosMsg);
}

/// <summary>
/// Cancellation through CancelarNfse, with the same header and selection as hyh.
/// </summary>
internal static unsafe string hyk(CConexaoGuaratingueta* c, string sURL, string sDadosMsg)
{
    string text = isn((CConexaoAbrasf200*)c);
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        selrovia.Guaratingueta_Hom.NfseWSService nfseWSService = new selrovia.Guaratingueta_Hom.NfseWSService();
        jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
        return nfseWSService.CancelarNfse(text, sDadosMsg);
    }
    selrovia.Guaratingueta_Pro.NfseWSService nfseWSService2 = new selrovia.Guaratingueta_Pro.NfseWSService();
    jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
    return nfseWSService2.CancelarNfse(text, sDadosMsg);
}

/// <summary>
/// Replacement through SubstituirNfse, with the same header and selection as hyh.
/// </summary>
internal static unsafe string hyl(CConexaoGuaratingueta* c, string sURL, string sDadosMsg)
{
    string text = isn((CConexaoAbrasf200*)c);
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        selrovia.Guaratingueta_Hom.NfseWSService nfseWSService = new selrovia.Guaratingueta_Hom.NfseWSService();
        jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
        return nfseWSService.SubstituirNfse(text, sDadosMsg);
    }
    selrovia.Guaratingueta_Pro.NfseWSService nfseWSService2 = new selrovia.Guaratingueta_Pro.NfseWSService();
    jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
    return nfseWSService2.SubstituirNfse(text, sDadosMsg);
}

/// <summary>
/// Lookup by RPS through ConsultarNfsePorRps, with the same header and selection as hyh.
/// </summary>
internal static unsafe string hym(CConexaoGuaratingueta* c, string sURL, string sDadosMsg)
{
    string text = isn((CConexaoAbrasf200*)c);
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        selrovia.Guaratingueta_Hom.NfseWSService nfseWSService = new selrovia.Guaratingueta_Hom.NfseWSService();
        jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
        return nfseWSService.ConsultarNfsePorRps(text, sDadosMsg);
    }
    selrovia.Guaratingueta_Pro.NfseWSService nfseWSService2 = new selrovia.Guaratingueta_Pro.NfseWSService();
    jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
    return nfseWSService2.ConsultarNfsePorRps(text, sDadosMsg);
}

/// <summary>
/// Builds a print link from Numero, Cnpj and CodigoVerificacao and chooses one of two base
/// addresses with the nfo value 2 test. Example: Cnpj X, Numero 12 and code AB give
/// documento=X&amp;nr=12&amp;verificador=AB.
/// </summary>
internal static unsafe string hyn(CConexaoGuaratingueta* c, XmlDocument document)
{
    // Only the Numero lookup is limited by a parent name, InfNfse; the other two lookups pass an
    // empty parent.
    XmlNode xmlNode = jjb((CConexaoNFSeBase*)c, "Numero", document, 0, "InfNfse", true);
    XmlNode xmlNode2 = jjb((CConexaoNFSeBase*)c, "Cnpj", document, 0, "", true);
    XmlNode xmlNode3 = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", document, 0, "", true);
    string result;
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        result = string.Format("https://iss.guaratingueta.sp.gov.br/teste/websis/siapnet/arrecadacao/issonline/imprimir/imprimir.nfse_padrao.php?documento={0}&nr={1}&verificador={2}", xmlNode2.InnerText, xmlNode.InnerText, xmlNode3.InnerText);
    }
    else
    {
        result = string.Format("https://iss.guaratingueta.sp.gov.br/pmguaratingueta/issonline/imprimir/imprimir.nfse_padrao.php?documento={0}&nr={1}&verificador={2}", xmlNode2.InnerText, xmlNode.InnerText, xmlNode3.InnerText);
    }
    return result;
}

/// <summary>
/// Always returns DataHora; c is not read.
/// </summary>
internal static unsafe string hyt(CConexaoIpatinga* c)
{
    return "DataHora";
}

/// <summary>
/// Builds a full SOAP 1.1 envelope whose body element is named by iTipoRequest. Codes 0, 1, 2, 4
/// and 7 name an operation; for 3, 5, 6 or any other code, text stays empty.
/// </summary>
internal static unsafe string hyu(CConexaoIpatinga* c, string sDadosMsg, ushort iTipoRequest)
{
    string text = string.Empty;
    string text2 = isn((CConexaoAbrasf200*)c);
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        // When nfo returns 2, every nfseserv in the payload is replaced by homologacao, the same
        // segment hzi puts into the namespace.
        sDadosMsg = sDadosMsg.Replace("nfseserv", "homologacao");
    }
    int num = (int)iTipoRequest;
    switch (num)
    {
        case 0:
            text = "RecepcionarLoteRpsRequest";
            break;
        case 1:
            text = "ConsultarLoteRpsRequest";
            break;
        case 2:
            text = "ConsultarNfsePorRpsRequest";
            break;
        case 3:
            break;
        case 4:
            text = "CancelarNfseRequest";
            break;
        case 5:
            break;
        case 6:
            break;
        case 7:
            text = "SubstituirNfseRequest";
            break;
    }
    // Placeholder 0 is the encoded header, 1 the encoded payload, 2 the operation element and 3
    // the segment from hzi inside the namespace.
    return string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><{2} xmlns=\"http://nfeipatinga.portalfacil.com.br/{3}/webservice/nfse.wsdl\"><nfseCabecMsg xmlns=\"\">{0}</nfseCabecMsg><nfseDadosMsg xmlns=\"\">{1}</nfseDadosMsg></{2}></soap:Body></soap:Envelope>", new object[]
    {
        WebUtility.HtmlEncode(text2),
        WebUtility.HtmlEncode(sDadosMsg),
        text,
        hzi(c)
    });
}

/// <summary>
/// Returns an empty string for any input; neither argument is read.
/// </summary>
internal static unsafe string hyw(CConexaoIpatinga* c, XmlDocument A_0)
{
    return "";
}

/// <summary>
/// Adds xsi, xsd and default namespace declarations as plain attributes, plus versao from hfc; null
/// is ignored. SetAttribute with xmlns only adds attribute text and does not move the element into
/// that namespace in the DOM.
/// </summary>
internal static unsafe void hyx(CConexaoIpatinga* c, XmlElement eCabec)
{
    if (eCabec != null)
    {
        eCabec.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
        eCabec.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
        eCabec.SetAttribute("xmlns", "http://www.abrasf.org.br/nfse.xsd");
        eCabec.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
    }
}

/// <summary>
/// Same Lote_ plus number Id and hfc versao as hxe.
/// </summary>
internal static unsafe void hyy(CConexaoIpatinga* c, XmlElement eLote, string sNumLote)
{
    if (eLote != null)
    {
        eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
        eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
    }
}

/// <summary>
/// Sends a lot: wraps the message with hyu code 0, posts it with a SOAP action built from the hzi
/// segment, and cleans the reply through hyv. Any exception is thrown on to the caller.
/// </summary>
internal static unsafe string hza(CConexaoIpatinga* c, string sURL, string sDadosMsg)
{
    string text = null;
    Exception ex = null;
    string result;
    try
    {
        sDadosMsg = hyu(c, sDadosMsg, 0);
        text = string.Empty;
        // hzi and hyu read the same nfo value, so the action and the envelope namespace always
        // carry the same segment.
        text = WebPostAction.Post(sURL, "http://nfeipatinga.portalfacil.com.br/" + hzi(c) + "/webservice/servicos#RecepcionarLoteRps", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
        text = hyv(c, text);
        result = text;
    }
    catch (Exception ex2)
    {
        ex = ex2;
        throw ex;
    }
    return result;
}

/// <summary>
/// Lot query with code 1 and the ConsultarLoteRps action; otherwise the same as hza.
/// </summary>
internal static unsafe string hzb(CConexaoIpatinga* c, string sURL, string sDadosMsg)
{
    string text = null;
    Exception ex = null;
    string result;
    try
    {
        sDadosMsg = hyu(c, sDadosMsg, 1);
        text = string.Empty;
        text = WebPostAction.Post(sURL, "http://nfeipatinga.portalfacil.com.br/" + hzi(c) + "/webservice/servicos#ConsultarLoteRps", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
        text = hyv(c, text);
        result = text;
    }
    catch (Exception ex2)
    {
        ex = ex2;
        throw ex;
    }
    return result;
}

/// <summary>
/// Lookup by RPS with code 2 and the ConsultarNfsePorRps action; otherwise the same as hza.
/// </summary>
internal static unsafe string hzd(CConexaoIpatinga* c, string sURL, string sDadosMsg)
{
    string text = null;
    Exception ex = null;
    string result;
    try
    {
        sDadosMsg = hyu(c, sDadosMsg, 2);
        text = string.Empty;
        text = WebPostAction.Post(sURL, "http://nfeipatinga.portalfacil.com.br/" + hzi(c) + "/webservice/servicos#ConsultarNfsePorRps", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
        text = hyv(c, text);
        result = text;
    }
    catch (Exception ex2)
    {
        ex = ex2;
        throw ex;
    }
    return result;
}

/// <summary>
/// Runs the hyv post-processing on a message that has already been received.
/// </summary>
internal static unsafe string hzf(CConexaoIpatinga* c, string sDadosMsg)
{
    return hyv(c, sDadosMsg);
}

/// <summary>
/// Cancellation uses code 4 and, unlike the other three senders, returns the raw reply without hyv.
/// </summary>
internal static unsafe string hzg(CConexaoIpatinga* c, string sURL, string sDadosMsg)
{
    string text = null;
    Exception ex = null;
    string result;
    try
    {
        sDadosMsg = hyu(c, sDadosMsg, 4);
        text = string.Empty;
        text = WebPostAction.Post(sURL, "http://nfeipatinga.portalfacil.com.br/" + hzi(c) + "/webservice/servicos#CancelarNfse", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
        result = text;
    }
    catch (Exception ex2)
    {
        ex = ex2;
        throw ex;
    }
    return result;
}

/// <summary>
/// Returns homologacao when nfo gives 2 and nfseserv otherwise; hyu and the SOAP actions both rely
/// on it.
/// </summary>
internal static unsafe string hzi(CConexaoIpatinga* c)
{
    string result;
    if (nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
    {
        result = "homologacao";
    }
    else
    {
        result = "nfseserv";
    }
    return result;
}

/// <summary>
/// Leaves the element unchanged, as hzm and hzn below also do.
/// </summary>
internal static unsafe void hzl(CConexaoIPMBase* c, XmlElement eConsulta, int iEnum)
{
}

internal static unsafe void hzm(CConexaoIPMBase* c, XmlElement eEnvioLote)
{
}

internal static unsafe void hzn(CConexaoIPMBase* c, XmlElement eCancelaLote)
{
}

/// <summary>
/// Returns the message unchanged and leaves sCabecalhoMsg as passed.
/// </summary>
internal static unsafe string hzo(CConexaoIPMBase* c, string sMensagemXml, int iEnum, ref string sCabecalhoMsg)
{
    return sMensagemXml;
}

internal static unsafe void hzp(CConexaoIPM200* c, XmlElement eCabec)
{
}

internal static unsafe void hzq(CConexaoIPM200* c, XmlElement eLote, string sNumLote)
{
}

/// <summary>
/// Always returns an empty string; c is not read.
/// </summary>
internal static unsafe string hzr(CConexaoIPM200* c)
{
    return "";
}

/// <summary>
/// Delegates to hzy; hzw and hzx do the same, so all three operations share one upload path.
/// </summary>
internal static unsafe string hzv(CConexaoIPM200* c, string sURL, string sDadosMsg)
{
    return hzy(c, sURL, sDadosMsg);
}

internal static unsafe string hzw(CConexaoIPM200* c, string sURL, string sDadosMsg)
{
    return hzy(c, sURL, sDadosMsg);
}

internal static unsafe string hzx(CConexaoIPM200* c, string sURL, string sDadosMsg)
{
    return hzy(c, sURL, sDadosMsg);
}

/// <summary>
/// Collects login and senha from string fields on the connection, transforms the message with jfq
/// and writes it to a path from iqj. It then posts that file through IPM200_EnviarArquivos, passes
/// the reply through jfm and deletes the file. If the post throws, the delete is never reached.
/// </summary>
internal static unsafe string hzy(CConexaoIPM200* c, string sURL, string sDadosMsg)
{
    NameValueCollection nameValueCollection = new NameValueCollection();
    nameValueCollection.Add("login", new string(nfp((ATL.cg*)((nint)c + 6288))));
    nameValueCollection.Add("senha", new string(nfp((ATL.cg*)((nint)c + 6284))));
    // cidade is added only when ngf at offset 392 returns this exact value; any other value sends
    // only login and senha.
    if (ngf((CWKDadosDF_RaizNFSeLeOut*)((nint)c + 392)) == 4217501u)
    {
        nameValueCollection.Add("cidade", new string(nfp((ATL.cg*)((nint)c + 6292))));
    }
    sDadosMsg = jfq((CConexaoIPMBase*)c, sDadosMsg);
    string text = iqj((CConexaoNFSe*)c, ".xml");
    // Encoding.UTF8 makes WriteAllText put a byte order mark at the start, and the upload sends
    // those bytes unchanged.
    File.WriteAllText(text, sDadosMsg, Encoding.UTF8);
    string[] files = new string[]
    {
        text
    };
    string result = jfm((CConexaoIPMBase*)c, IPM200_EnviarArquivos(c, sURL, files, nameValueCollection));
    File.Delete(text);
    return result;
}

/// <summary>
/// Buffers a multipart/form-data body in memory, then posts it with Basic authentication from nvc's
/// login and senha, an optional cookie and keep-alive. Every nvc entry, the credentials included,
/// becomes a form field, and each path in files becomes a part. The reply is decoded, passed to iaa
/// and iab, and returned.
/// </summary>
internal static unsafe string IPM200_EnviarArquivos(CConexaoIPM200* c, string url, string[] files, NameValueCollection nvc)
{
    Stream stream = new MemoryStream();
    long ticks = DateTime.Now.Ticks;
    // The boundary is dashes plus the hex tick count; a tick value of 255 would give the suffix
    // ff.
    string text = "----------------------------" + ticks.ToString("x");
    // This delimiter is written once after all form fields and once after each file but the last,
    // so the stream holds fields, delimiter, then each file followed by its own delimiter. The
    // last file is followed by the closing "--" terminator instead.
    byte[] bytes = Encoding.ASCII.GetBytes("\r\n--" + text + "\r\n");
    // Closing delimiter with the trailing double dash.
    byte[] bytes4 = Encoding.ASCII.GetBytes("\r\n--" + text + "--\r\n");
    // Each field part opens with its own delimiter, so the first field's delimiter also serves as
    // the opening boundary.
    string format = "\r\n--" + text + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}";
    // The file part header has no boundary of its own because it is always written right after a
    // delimiter. Its filename placeholder receives the full path.
    string text2 = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n Content-Type: application/octet-stream\r\n\r\n";
    // Credentials are base64 of login:senha in UTF-8; a missing key leaves an empty string in its
    // place.
    string text3 = Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", nvc["login"], nvc["senha"])));
    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
    httpWebRequest.Headers.Set("Authorization", string.Format("Basic {0}", text3));
    httpWebRequest.ContentType = "multipart/form-data; boundary=" + text;
    httpWebRequest.Method = "POST";
    // The cookie string at offset 6308 is sent only when nge on that field is greater than zero.
    if (nge((ATL.cg*)((nint)c + 6308)) > 0)
    {
        httpWebRequest.Headers.Set("Cookie", new string(nfp((ATL.cg*)((nint)c + 6308))));
    }
    httpWebRequest.KeepAlive = true;
    // Headers must be set before GetRequestStream is called, so jiz runs here, before the body is
    // sent.
    jiz((CConexaoNFSeBase*)c, httpWebRequest);
    IEnumerator enumerator = nvc.Keys.GetEnumerator();
    try
    {
        while (enumerator.MoveNext())
        {
            string text4 = (string)enumerator.Current;
            // Each key becomes the part name with its value as the body; NameValueCollection joins
            // several values for one key with commas.
            string text5 = string.Format(format, text4, nvc[text4]);
            byte[] bytes2 = Encoding.UTF8.GetBytes(text5);
            stream.Write(bytes2, 0, bytes2.Length);
        }
    }
    finally
    {
        IDisposable disposable;
        if ((disposable = (enumerator as IDisposable)) != null)
        {
            disposable.Dispose();
        }
    }
    stream.Write(bytes, 0, bytes.Length);
    int num = 0;
    if (0 < files.Length)
    {
        do
        {
            string text6 = files[num];
            // Every file part gets the field name f1, whatever its position.
            string s = string.Format(text2, "f1", text6);
            byte[] bytes3 = Encoding.UTF8.GetBytes(s);
            stream.Write(bytes3, 0, bytes3.Length);
            FileStream fileStream = new FileStream(text6, FileMode.Open, FileAccess.Read);
            // Copies the file in 1024-byte chunks until Read returns zero.
            byte[] array = new byte[1024];
            int num2;
            if ((num2 = fileStream.Read(array, 0, array.Length)) != 0)
            {
                do
                {
                    stream.Write(array, 0, num2);
                    num2 = fileStream.Read(array, 0, array.Length);
                }
                while (num2 != 0);
            }
            byte[] array3 = num < files.Length - 1 ? bytes : bytes4;
            stream.Write(array3, 0, array3.Length);
            fileStream.Close();
            num++;
        }
        while (num < files.Length);
    }
    // ContentLength must be known before the request stream opens, which is why the whole body is
    // built in memory first.
    httpWebRequest.ContentLength = stream.Length;
    Stream requestStream = httpWebRequest.GetRequestStream();
    stream.Position = 0L;
    // Convert.ToInt32 throws OverflowException if the body is longer than the int range.
    byte[] array2 = new byte[Convert.ToInt32(stream.Length)];
    stream.Read(array2, 0, array2.Length);
    stream.Close();
    requestStream.Write(array2, 0, array2.Length);
    requestStream.Close();
    WebResponse response = httpWebRequest.GetResponse();
    // The reply is decoded as ISO-8859-1 whatever charset the server declares.
    string text7 = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("iso-8859-1")).ReadToEnd();
    // iaa gets the response after its body has been read and before it is closed.
    iaa(c, response);
    text7 = iab(c, text7);
    response.Close();
    return text7;
}

/// <summary>
/// Loads a control file, reads NumLote through iqt and calls iqu on the document. It then writes
/// that number into LOTE and returns the outer XML of NFSE. The change exists only in memory; the
/// file is not saved.
/// </summary>
internal static unsafe string iah(CConexaoISSONLINEBase* c, string sArquivoControle)
{
    XmlDocument xmlDocument = new XmlDocument();
    xmlDocument.Load(sArquivoControle);
    // NumLote is read before iqu runs, so the value comes from the file as loaded.
    string innerText = iqt(xmlDocument, "NumLote");
    iqu((CConexaoNFSe*)c, xmlDocument);
    jjb((CConexaoNFSeBase*)c, "LOTE", xmlDocument, 0, "", true).InnerText = innerText;
    return jjb((CConexaoNFSeBase*)c, "NFSE", xmlDocument, 0, "", true).OuterXml;
}

/// <summary>
/// Builds a new NFSE element holding IDENTIFICACAO, with INSCRICAO copied from the control file and
/// LOTE set from NumLote. The elements are never appended to xmlDocument2, which only owns them;
/// the result is the fragment's outer XML.
/// </summary>
internal static unsafe string iai(CConexaoISSONLINEBase* c, string sArquivoControle)
{
    XmlDocument xmlDocument = new XmlDocument();
    xmlDocument.Load(sArquivoControle);
    XmlDocument xmlDocument2 = new XmlDocument();
    XmlElement xmlElement = xmlDocument2.CreateElement("NFSE");
    XmlElement xmlElement2 = xmlDocument2.CreateElement("IDENTIFICACAO");
    XmlElement xmlElement3 = xmlDocument2.CreateElement("INSCRICAO");
    XmlElement xmlElement4 = xmlDocument2.CreateElement("LOTE");
    string text = iqt(xmlDocument, "NumLote");
    // iqu runs before INSCRICAO is read, so that lookup sees the document after iqu has been
    // applied.
    iqu((CConexaoNFSe*)c, xmlDocument);
    XmlNode xmlNode = jjb((CConexaoNFSeBase*)c, "INSCRICAO", xmlDocument, 0, "", true);
    xmlElement3.InnerText = xmlNode.InnerText;
    xmlElement4.InnerText = text;
    xmlElement2.AppendChild(xmlElement3);
    xmlElement2.AppendChild(xmlElement4);
    xmlElement.AppendChild(xmlElement2);
    return xmlElement.OuterXml;
}
}
