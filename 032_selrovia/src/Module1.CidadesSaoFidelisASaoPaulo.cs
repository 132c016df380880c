/*
 * Builds, sends and unwraps NFS-e web-service messages for several connection types, each method
 * taking a pointer to its connection struct and casting it to CConexaoNFSeBase* for the shared
 * helpers jjb, jjc, hdx, hfc and jiz. Before a call, hook methods put namespace, version and Id
 * attributes on outgoing XML elements or return a per-type tag name. Send methods pass the data at
 * byte offset 1392 of the connection to nfo, choose a homologation or production SOAP proxy from
 * the result, configure it with jiz and the URL, and return the raw reply. Response methods then
 * parse that reply, pull out a named element and rename tags. Some methods also build a print or
 * consult link from fields of the issued note.
 */
using System;
using System.IO;
using System.Xml;

partial class Module1
{
/// <summary>
/// Native import whose sbyte result every environment check below casts to
/// WKCWKEnumTipoAmbienteNFSe; each caller passes the address 1392 bytes past its connection
/// pointer.
/// </summary>
[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)] [System.Security.SuppressUnmanagedCodeSecurity] internal static extern unsafe sbyte nfo(CWKDadosDF_MestreNFSe* dados);
[System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)] [System.Security.SuppressUnmanagedCodeSecurity] internal static extern unsafe CWKDadosDF_NFeTicketEmissao* org(CWKDadosDF_NFeTicketEmissao* @result, long* tick);



/// <summary>
/// Builds the consult link from Numero and CodigoVerificacao inside InfNfse, Cnpj inside CpfCnpj,
/// and the Id attribute of the InfNfse under Nfse. If InfNfse has no Id attribute, GetNamedItem
/// returns null and reading Value throws a NullReferenceException.
/// </summary>
internal static unsafe string jsg(CConexaoSaoFidelis* c, XmlDocument docXML)
{
    string sNumero = jjb((CConexaoNFSeBase*)c, "Numero", docXML, 0, "InfNfse", true).InnerText;

    String sCodVerif = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", docXML, 0, "InfNfse", true).InnerText;

    String sCnpj = jjb((CConexaoNFSeBase*)c, "Cnpj", docXML, 0, "CpfCnpj", true).InnerText;

    string sXmlID = jjb((CConexaoNFSeBase*)c, "InfNfse", docXML, 0, "Nfse", true).Attributes.GetNamedItem("Id").Value;

    // string.Format does no URL encoding, so the four values go into the query string exactly as
    // read.
    return string.Format("http://45.7.224.2:5661/issweb/formGerarNF.jsf?nroNota={0}&codVerificacao={1}&cnpj={2}&hash={3}", sNumero, sCodVerif, sCnpj, sXmlID);
}

internal static unsafe string jsm(CConexaoSaoJoaoDaBarra* c)
{
    // Tag name handed back to the caller for this connection type; the same kind of hook returns
    // other names elsewhere (jsy, jtn, jub, jvs).
    return "dataProcessamento";
}

/// <summary>
/// Empty, so the header gets no extra attributes for this connection type.
/// </summary>
internal static unsafe void jsn(CConexaoSaoJoaoDaBarra* c, XmlElement eCabec)
{
    
}

/// <summary>
/// Empty, so the lote element keeps whatever attributes the caller already gave it.
/// </summary>
internal static unsafe void jso(CConexaoSaoJoaoDaBarra* c, XmlElement eLote, string sNumLote)
{
    
}

internal static unsafe string jsy(CConexaoSaoJose* c)
{
    
        //A tag de data e hora da operação
    return "DataHoraCancelamento";
}

internal static unsafe void jsz(CConexaoSaoJose* c, XmlElement eCabec)
{
    

    // A null header is skipped silently rather than raising an error.
    if (eCabec != null)
    {
        // Declares the connection's namespace from hdx as the default namespace of the header.
        eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
    }
}

/// <summary>
/// Adds a lowercase "id" attribute; for sNumLote "15" it becomes "Lote_15". XML attribute names are
/// case-sensitive, so this is a different attribute from the "Id" set by jtq and jvw.
/// </summary>
internal static unsafe void jta(CConexaoSaoJose* c, XmlElement eLote, string sNumLote)
{
    

    if (eLote != null)
    {
        eLote.SetAttribute("id", string.Format("Lote_{0}", sNumLote));
    }
}

internal static unsafe void jtb(CConexaoSaoJose* c, XmlElement envioLote)
{
    

    if (envioLote != null)
    {
        envioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
    }
}

/// <summary>
/// Sends the lote. When nfo gives the homologation value, the Hom proxy is used, and for any other
/// value the Pro proxy; jiz configures the proxy with sURL before the call, and the reply string is
/// returned unchanged.
/// </summary>
internal static unsafe string jtd(CConexaoSaoJose* c, string sURL, string sDadosMsg)
{
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
        selrovia.SaoJose_Hom.basic_INFSEGeracao NFSEInf_Hom = new selrovia.SaoJose_Hom.basic_INFSEGeracao();
        jiz((CConexaoNFSeBase*)c, NFSEInf_Hom, sURL);
        return NFSEInf_Hom.RecepcionarLoteRps(sDadosMsg);
    }
    else
    {
        selrovia.SaoJose_Pro.basic_INFSEGeracao NFSEInf_Pro = new selrovia.SaoJose_Pro.basic_INFSEGeracao();
        jiz((CConexaoNFSeBase*)c, NFSEInf_Pro, sURL);
        return NFSEInf_Pro.RecepcionarLoteRps(sDadosMsg);
    }
}

/// <summary>
/// Same environment branch as jtd, but it uses the query proxy type and calls ConsultarLoteRps.
/// </summary>
internal static unsafe string jtf(CConexaoSaoJose* c, string sURL, string sDadosMsg)
{
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
        selrovia.SaoJose_Hom.basic_INFSEConsultas NFSEInf_Hom = new selrovia.SaoJose_Hom.basic_INFSEConsultas();
        jiz((CConexaoNFSeBase*)c, NFSEInf_Hom, sURL);
        return NFSEInf_Hom.ConsultarLoteRps(sDadosMsg);
    }
    else
    {
        selrovia.SaoJose_Pro.basic_INFSEConsultas NFSEInf_Pro = new selrovia.SaoJose_Pro.basic_INFSEConsultas();
        jiz((CConexaoNFSeBase*)c, NFSEInf_Pro, sURL);
        return NFSEInf_Pro.ConsultarLoteRps(sDadosMsg);
    }
}

/// <summary>
/// Cancels through the generation proxy type, the same one jtd uses, with the same environment
/// branch.
/// </summary>
internal static unsafe string jth(CConexaoSaoJose* c, string sURL, string sDadosMsg)
{
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
        selrovia.SaoJose_Hom.basic_INFSEGeracao NFSEInf_Hom = new selrovia.SaoJose_Hom.basic_INFSEGeracao();
        jiz((CConexaoNFSeBase*)c, NFSEInf_Hom, sURL);
        return NFSEInf_Hom.CancelarNfse(sDadosMsg);
    }
    else
    {
        selrovia.SaoJose_Pro.basic_INFSEGeracao NFSEInf_Pro = new selrovia.SaoJose_Pro.basic_INFSEGeracao();
        jiz((CConexaoNFSeBase*)c, NFSEInf_Pro, sURL);
        return NFSEInf_Pro.CancelarNfse(sDadosMsg);
    }
}

/// <summary>
/// Queries a note by RPS through the query proxy type, with the same environment branch.
/// </summary>
internal static unsafe string jtj(CConexaoSaoJose* c, string sURL, string sDadosMsg)
{
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
        selrovia.SaoJose_Hom.basic_INFSEConsultas NFSEInf_Hom = new selrovia.SaoJose_Hom.basic_INFSEConsultas();
        jiz((CConexaoNFSeBase*)c, NFSEInf_Hom, sURL);
        return NFSEInf_Hom.ConsultarNfsePorRps(sDadosMsg);
    }
    else
    {
        selrovia.SaoJose_Pro.basic_INFSEConsultas NFSEInf_Pro = new selrovia.SaoJose_Pro.basic_INFSEConsultas();
        jiz((CConexaoNFSeBase*)c, NFSEInf_Pro, sURL);
        return NFSEInf_Pro.ConsultarNfsePorRps(sDadosMsg);
    }
}

internal static unsafe string jtk(CConexaoSaoJose* c, string sMensagemXML)
{
    // Removes every occurrence of the namespace text from hdx anywhere in the message, not only
    // inside xmlns attributes.
    return sMensagemXML.Replace(hdx((CConexaoNFSeBase*)c), "");
}

internal static unsafe string jtn(CConexaoSaoJoseDaLapa* c)
{
    return "DataHora";
}

/// <summary>
/// Unlike jsz, this also writes a versao attribute taken from hfc.
/// </summary>
internal static unsafe void jto(CConexaoSaoJoseDaLapa* c, XmlElement eCabec)
{
    

    if (eCabec != null)
    {
        eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        eCabec.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
    }
}

/// <summary>
/// Extracts the inner reply carried as text in the first outputXML element.
/// </summary>
internal static unsafe string jtp(CConexaoSaoJoseDaLapa* c, string sDadosMsg)
{
    // GetElementsByTagName matches on the qualified name, so the ns2: and ns3: prefixes are
    // removed textually first; otherwise outputXML would not be found.
    sDadosMsg = sDadosMsg.Replace("ns2:", "");
    sDadosMsg = sDadosMsg.Replace("ns3:", "");
    XmlDocument doc = new XmlDocument();
    // With no resolver, external DTDs and entities are not fetched while parsing.
    doc.XmlResolver = null;
    doc.LoadXml(sDadosMsg);
    // InnerText returns the unescaped inner XML as a string. If there is no outputXML element, the
    // indexer yields null and this line throws a NullReferenceException.
    sDadosMsg = doc.GetElementsByTagName("outputXML")[0].InnerText;
    return sDadosMsg;
}

/// <summary>
/// Unlike jta and jvw, there is no null check here, so a null eLote throws. It writes a capital
/// "Id" plus a versao attribute from hfc.
/// </summary>
internal static unsafe void jtq(CConexaoSaoJoseDaLapa* c, XmlElement eLote, string sNumLote)
{
    eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
    eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
}

/// <summary>
/// Adds a URLConsulta element only when the reply holds a CompNfse; otherwise the input string is
/// returned untouched, though it must still parse as XML.
/// </summary>
internal static unsafe string jtr(CConexaoSaoJoseDaLapa* c, string sDadosMsg)
{
    XmlDocument doc = new XmlDocument();
    doc.XmlResolver = null;
    doc.LoadXml(sDadosMsg);
    if (jjc((CConexaoNFSeBase*)c, "CompNfse", doc, 0, "") != null)
    {
        var nfseNode = jjb((CConexaoNFSeBase*)c, "Nfse", doc, 0, "", true);
        var NODECODVERIFICA = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", doc, 0, "", true);
        var sCodVerif = NODECODVERIFICA.InnerText;
        // CreateElement without a namespace makes an element in no namespace. Under a parent in a
        // default namespace it serialises with xmlns="", which is removed at the end.
        XmlElement newURLNode = doc.CreateElement("URLConsulta");
        var sURL = string.Empty;
        // The base address depends on the environment; the verification code is appended to it.
        // For code "ABC123" the text becomes the base followed by "ABC123".
        if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
        {
            sURL = "https://homolog.govdigital.com.br/documentos.action?senha=";
        }
        else
        {
            sURL = "https://govdigital.com.br/documentos.action?senha=";

        }
        sURL = string.Format("{0}{1}", sURL, sCodVerif);
        newURLNode.InnerText = sURL;

        // The new element goes under the first Nfse found, so jts can read it back later.
        nfseNode.AppendChild(newURLNode);
        // This is a plain text replace of xmlns="" over the whole document, not only on the
        // appended element.
        sDadosMsg = doc.OuterXml.Replace("xmlns=\"\"","");
    }
    return sDadosMsg;
}

/// <summary>
/// Reads the URLConsulta element that jtr appends, so it expects a document that has already been
/// through jtr.
/// </summary>
internal static unsafe string jts(CConexaoSaoJoseDaLapa* c, XmlDocument doc)
{
    var node = jjb((CConexaoNFSeBase*)c, "URLConsulta", doc, 0, "", true);
    return node.InnerText;
}

/// <summary>
/// Synchronous lote send. The message goes through jtt with index 0, is posted with the
/// RecepcionarLoteRpsSincrono SOAP action, is unwrapped by jtp and then gets its link from jtr.
/// </summary>
internal static unsafe string jtu(CConexaoSaoJoseDaLapa* c, string sURL, string sDadosMsg)
{
    string messageRet = null;
    try
    {
        sDadosMsg = jtt(c, sDadosMsg, 0);
        messageRet = string.Empty;
        messageRet = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/RecepcionarLoteRpsSincrono", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
        //Retorna a resposta do WS
        messageRet = jtp(c, messageRet);
        // jtr parses its input and looks for CompNfse, so it needs the text that jtp unwrapped,
        // not the raw envelope in which that content is still escaped text.
        messageRet = jtr(c, messageRet);
        return messageRet;
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Cancellation uses jtt index 4 and the CancelarNfse action. Its reply is unwrapped by jtp but
/// does not go through jtr, so no URLConsulta is added.
/// </summary>
internal static unsafe string jtw(CConexaoSaoJoseDaLapa* c, string sURL, string sDadosMsg)
{
    string messageRet = null;
    try
    {
        sDadosMsg = jtt(c, sDadosMsg, 4);
        messageRet = string.Empty;
        messageRet = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/CancelarNfse", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
        //Retorna a resposta do WS
        messageRet = jtp(c, messageRet);
        return messageRet;
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Query by RPS uses jtt index 2. Like jtu, it runs jtp and then jtr, so a returned note gets its
/// URLConsulta.
/// </summary>
internal static unsafe string jtx(CConexaoSaoJoseDaLapa* c, string sURL, string sDadosMsg)
{
    string messageRet = null;
    try
    {

        sDadosMsg = jtt(c, sDadosMsg, 2);

        messageRet = string.Empty;
        messageRet = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/ConsultarNfsePorRps", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
        //Retorna a resposta do WS
        messageRet = jtp(c, messageRet);

       
       
        messageRet = jtr(c,messageRet);
        return messageRet;
    }
    catch (Exception ex)
    {
        throw ex;
    }
}

/// <summary>
/// Returns the same tag name as jsy.
/// </summary>
internal static unsafe string jub(CConexaoSaoLeopoldo* c)
{
    
    //A tag de data e hora da operação
    return "DataHoraCancelamento";
}

internal static unsafe void juc(CConexaoSaoLeopoldo* c, XmlElement eCabec)
{
    

    // A null header is ignored; otherwise the default namespace from hdx is declared, as jsz does.
    if (eCabec != null)
    {
        eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
    }
}

internal static unsafe void jud(CConexaoSaoLeopoldo* c, XmlElement eLote, string sNumLote)
{
    

    // Lowercase "id", as in jta; for lote "7" the value is "Lote_7".
    if (eLote != null)
    {
        eLote.SetAttribute("id", string.Format("Lote_{0}", sNumLote));
    }
}

/// <summary>
/// This connection type uses separate proxy classes for sending, querying and cancelling, each in a
/// Hom and a Pro variant chosen from nfo.
/// </summary>
internal static unsafe string jue(CConexaoSaoLeopoldo* c, string sURL, string sDadosMsg)
{
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
        selrovia.SaoLeopoldoRemessa_Hom.NFSEremessa NSFSEremessa_Hom = new selrovia.SaoLeopoldoRemessa_Hom.NFSEremessa();
        jiz((CConexaoNFSeBase*)c, NSFSEremessa_Hom, sURL);
        return NSFSEremessa_Hom.recepcionarLoteRps(sDadosMsg);
    }
    else
    {
        selrovia.SaoLeopoldoRemessa_Pro.NFSEremessa NSFSEremessa_Pro = new selrovia.SaoLeopoldoRemessa_Pro.NFSEremessa();
        jiz((CConexaoNFSeBase*)c, NSFSEremessa_Pro, sURL);
        return NSFSEremessa_Pro.recepcionarLoteRps(sDadosMsg);
    }
}

/// <summary>
/// juf and jug share the NFSEconsulta proxy type and differ only in the operation they call.
/// </summary>
internal static unsafe string juf(CConexaoSaoLeopoldo* c, string sURL, string sDadosMsg)
{
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
        selrovia.SaoLeopoldoConsulta_Hom.NFSEconsulta NSFSconsultaLote_Hom = new selrovia.SaoLeopoldoConsulta_Hom.NFSEconsulta();
        jiz((CConexaoNFSeBase*)c, NSFSconsultaLote_Hom, sURL);
        return NSFSconsultaLote_Hom.consultarLoteRps(sDadosMsg);
    }
    else
    {
        selrovia.SaoLeopoldoConsulta_Pro.NFSEconsulta NSFSconsultaLote_Pro = new selrovia.SaoLeopoldoConsulta_Pro.NFSEconsulta();
        jiz((CConexaoNFSeBase*)c, NSFSconsultaLote_Pro, sURL);
        return NSFSconsultaLote_Pro.consultarLoteRps(sDadosMsg);
    }
}

internal static unsafe string jug(CConexaoSaoLeopoldo* c, string sURL, string sDadosMsg)
{
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
        selrovia.SaoLeopoldoConsulta_Hom.NFSEconsulta NSFSconsultaRPS_Hom = new selrovia.SaoLeopoldoConsulta_Hom.NFSEconsulta();
        jiz((CConexaoNFSeBase*)c, NSFSconsultaRPS_Hom, sURL);
        return NSFSconsultaRPS_Hom.consultarNfsePorRps(sDadosMsg);
    }
    else
    {
        selrovia.SaoLeopoldoConsulta_Pro.NFSEconsulta NSFSconsultaRPS_Pro = new selrovia.SaoLeopoldoConsulta_Pro.NFSEconsulta();

        jiz((CConexaoNFSeBase*)c, NSFSconsultaRPS_Pro, sURL);
        return NSFSconsultaRPS_Pro.consultarNfsePorRps(sDadosMsg);
    }
}

/// <summary>
/// Cancellation has its own NFSEcancelamento proxy, chosen by the same environment branch.
/// </summary>
internal static unsafe string jui(CConexaoSaoLeopoldo* c, string sURL, string sDadosMsg)
{
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
        selrovia.SaoLeopoldoCancelamento_Hom.NFSEcancelamento NSFSEcancelar_Hom = new selrovia.SaoLeopoldoCancelamento_Hom.NFSEcancelamento();
        jiz((CConexaoNFSeBase*)c, NSFSEcancelar_Hom, sURL);
        return NSFSEcancelar_Hom.cancelarNfse(sDadosMsg);
    }
    else
    {
        selrovia.SaoLeopoldoCancelamento_Pro.NFSEcancelamento NSFSEcancelar_Pro = new selrovia.SaoLeopoldoCancelamento_Pro.NFSEcancelamento();
        jiz((CConexaoNFSeBase*)c, NSFSEcancelar_Pro, sURL);
        return NSFSEcancelar_Pro.cancelarNfse(sDadosMsg);
    }
}

/// <summary>
/// Returns a new proxy without calling jiz, so configuring it is left to the caller. In
/// homologation it throws CNFSAUTOException instead.
/// </summary>
internal static unsafe System.Web.Services.Protocols.SoapHttpClientProtocol juo(CConexaoSaoLuis* c)
{
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
        throw new CNFSAUTOException("Não existe ambiente de homologação para esta prefeitura.");
    }
    else
    {
        return new selrovia.SaoLuis_Pro.LoteRpsService();
    }
}

/// <summary>
/// Empty, so no header attributes are added for this connection type.
/// </summary>
internal static unsafe void juv(CConexaoSaoPaulo* c, XmlElement eCabec)
{
    
}

/// <summary>
/// Empty, so no lote attributes are added for this connection type.
/// </summary>
internal static unsafe void juw(CConexaoSaoPaulo* c, XmlElement eLote, string sNumLote)
{
    
}

internal static unsafe string jux(CConexaoSaoPaulo* c)
{
    
    return "";
}

/// <summary>
/// Reads InscricaoPrestador, NumeroNFe and CodigoVerificacao from ChaveNFe to build the print link.
/// </summary>
internal static unsafe string jvb(CConexaoSaoPaulo* c, XmlDocument docXML)
{
    string sInscricao = jjb((CConexaoNFSeBase*)c, "InscricaoPrestador", docXML, 0, "ChaveNFe", true).InnerText;

    String sNumeroNFe = jjb((CConexaoNFSeBase*)c, "NumeroNFe", docXML, 0, "ChaveNFe", true).InnerText;

    // Hyphens are removed from the verification code, so "AB12-CD34" becomes "AB12CD34".
    String sCodVerif = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", docXML, 0, "ChaveNFe", true).InnerText.Replace("-", "");

    return String.Format("https://nfe.prefeitura.sp.gov.br/contribuinte/notaprint.aspx?inscricao={0}&nf={1}&verificacao={2}", sInscricao, sNumeroNFe, sCodVerif);
}

/// <summary>
/// Declares the default namespace from hdx plus the tipos, xs and ds prefixes on the root. Child
/// elements written with those prefixes then resolve without declaring them again.
/// </summary>
internal static unsafe void jvc(CConexaoSaoPaulo* c, XmlElement envioLote)
{
    

    if (envioLote != null)
    {
        envioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        envioLote.SetAttribute("xmlns:tipos", "http://www.prefeitura.sp.gov.br/nfe/tipos");
        envioLote.SetAttribute("xmlns:xs" , "http://www.w3.org/2001/XMLSchema");
        envioLote.SetAttribute("xmlns:ds", "http://www.w3.org/2000/09/xmldsig#");
    }
}

/// <summary>
/// Both branches build the same SaoPaulo_Pro.LoteNFe proxy; the environment only decides whether
/// TesteEnvioLoteRPS or EnvioLoteRPS is called. The same literal 1 is the first argument in both.
/// </summary>
internal static unsafe string jvf(CConexaoSaoPaulo* c, string sURL, string sDadosMsg)
{
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
		selrovia.SaoPaulo_Pro.LoteNFe  LoteRPS_Hom = new selrovia.SaoPaulo_Pro.LoteNFe();
        jiz((CConexaoNFSeBase*)c, LoteRPS_Hom, sURL);
        return LoteRPS_Hom.TesteEnvioLoteRPS(1,sDadosMsg);
    }
    selrovia.SaoPaulo_Pro.LoteNFe LoteRPS_Pro = new selrovia.SaoPaulo_Pro.LoteNFe();
    jiz((CConexaoNFSeBase*)c, LoteRPS_Pro, sURL);
    return LoteRPS_Pro.EnvioLoteRPS(1, sDadosMsg);
}
                                                                                 
/// <summary>
/// There is no environment branch; the one proxy type is used whatever nfo would return.
/// </summary>
internal static unsafe string jvh(CConexaoSaoPaulo* c, string sURL, string sDadosMsg)
{
     selrovia.SaoPaulo_Pro.LoteNFe ConsultarLoteRPS_Pro = new selrovia.SaoPaulo_Pro.LoteNFe();
    jiz((CConexaoNFSeBase*)c, ConsultarLoteRPS_Pro, sURL);
    return ConsultarLoteRPS_Pro.ConsultaLote(1, sDadosMsg);
}

/// <summary>
/// Like jvh, this has no environment branch and calls ConsultaNFe on the one proxy type.
/// </summary>
internal static unsafe string jvj(CConexaoSaoPaulo* c, string sURL, string sDadosMsg)
{
    
    selrovia.SaoPaulo_Pro.LoteNFe ConsultarNFSe_Pro = new selrovia.SaoPaulo_Pro.LoteNFe();
    jiz((CConexaoNFSeBase*)c, ConsultarNFSe_Pro, sURL);
    return ConsultarNFSe_Pro.ConsultaNFe(1, sDadosMsg);
}

internal static unsafe string jvl(CConexaoSaoPaulo* c, string sURL, string sDadosMsg)
{
    // This test compares against the production value, unlike the other methods, which test for
    // homologation. Any value other than production ends in the exception below.
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_PRO)
    {
        selrovia.SaoPaulo_Pro.LoteNFe PostarRPS_Pro = new selrovia.SaoPaulo_Pro.LoteNFe();
        jiz((CConexaoNFSeBase*)c, PostarRPS_Pro, sURL);
        return PostarRPS_Pro.CancelamentoNFe(1, sDadosMsg);
    }
    else
    {
        throw new CNFSAUTOException("Serviço de cancelamento de NFS-e não implementado em homologação para o município de São Paulo/SP");
    }
}

/// <summary>
/// Empty, so the header gets no attributes for this connection type.
/// </summary>
internal static unsafe void jvo(CConexaoBetha* c, XmlElement eCabec)
{
    
}

internal static unsafe string jvs(CConexaoBetha* c)
{
    
    //Data/Hora da Soli
    return "DataHora";
}

/// <summary>
/// Declares the default namespace from hdx on the lote-sending root; null is ignored.
/// </summary>
internal static unsafe void jvt(CConexaoBetha* c, XmlElement envioLote)
{
    
    if (envioLote != null)
    {
        envioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
    }
}

internal static unsafe void jvu(CConexaoBetha* c, XmlElement eConsulta, int iEnum)
{
    
	// Binds the ns1 prefix rather than the default namespace, so only elements written with ns1
	// fall in that namespace.
	if (eConsulta != null)
	{
		eConsulta.SetAttribute("xmlns:ns1", hdx((CConexaoNFSeBase*)c));
	}
}

internal static unsafe void jvv(CConexaoBetha* c, XmlElement eCancelar)
{
    
    // Same ns1 prefix binding as jvu, applied to the cancellation root.
    if (eCancelar != null)
    {
        eCancelar.SetAttribute("xmlns:ns1", hdx((CConexaoNFSeBase*)c));
    }
}

internal static unsafe void jvw(CConexaoBetha* c, XmlElement eLote, string sNumLote)
{
    
    // Capital "Id"; for lote "3" it becomes "Lote_3".
    if (eLote != null)
    {
        eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
    }
}

/// <summary>
/// Unwraps a reply by operation index, where 0 is send, 1 lote query, 2 query by RPS, 3 lote status
/// and 4 cancel, the values jwc, jwe, jwh, jwk and jwn pass. An index outside 0 to 4 returns the
/// input unchanged, but the input must still parse as XML.
/// </summary>
internal static unsafe string jvy(CConexaoBetha* c, string sMensagemXml, int iEnum)
{
    XmlDocument docW = new XmlDocument();
    docW.XmlResolver = null;
    docW.LoadXml(sMensagemXml);

    if (iEnum == 0)
    {
        // Index 0 keeps the EnviarLoteRpsResposta element itself (OuterXml). Indexes 1 to 4 take
        // only its children (InnerXml), so the wrapper tag is dropped.
        sMensagemXml = jjb((CConexaoNFSeBase*)c, "EnviarLoteRpsResposta", docW, 0, "", true).OuterXml;
    }
    else if (iEnum == 1)
    {
        sMensagemXml = jjb((CConexaoNFSeBase*)c, "ConsultarLoteRpsResposta", docW, 0, "", true).InnerXml;
        // A plain text replace, so "<ComplNfse>" and "</ComplNfse>" both become CompNfse, and so
        // would any text content that contains the word.
        sMensagemXml = sMensagemXml.Replace("ComplNfse", "CompNfse");
    }
    else if (iEnum == 2)
    {
        sMensagemXml = jjb((CConexaoNFSeBase*)c, "ConsultarNfseRpsResposta", docW, 0, "", true).InnerXml;
        sMensagemXml = sMensagemXml.Replace("ComplNfse", "CompNfse");
    }
    else if (iEnum == 3)
    {
        sMensagemXml = jjb((CConexaoNFSeBase*)c, "ConsultarSituacaoLoteRpsResposta", docW, 0, "", true).InnerXml;
        sMensagemXml = sMensagemXml.Replace("ComplNfse", "CompNfse");
    }
    else if (iEnum == 4)
    {
        sMensagemXml = jjb((CConexaoNFSeBase*)c, "CancelarNfseResposta", docW, 0, "", true).InnerXml;
        // Rewrites the misspelt CancelarNfseReposta element name to CancelarNfseResposta before
        // the same ComplNfse rename.
        sMensagemXml = sMensagemXml.Replace("CancelarNfseReposta", "CancelarNfseResposta");
        sMensagemXml = sMensagemXml.Replace("ComplNfse", "CompNfse");
    }


    return sMensagemXml;
}

/// <summary>
/// Verifica no Xml de resposta a Situação do Lote.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool jvz(CConexaoBetha* c, string* sXmlConsultaSituacao, int iEnum)
{
    

    //Muda o cabecalho do xmlConsultaSituacao de ConsultarLoteRpsEnvio para ConsultarSituacaoLoteRpsEnvio
    var xmlConsultaSituacaoAlterada = ((string)(*sXmlConsultaSituacao)).Replace("ConsultarLoteRpsEnvio", "ConsultarSituacaoLoteRpsEnvio");
    *sXmlConsultaSituacao = xmlConsultaSituacaoAlterada;

    //Envia o pedido de consulta da situacao para o webservice
    var situacao = jix((CConexaoNFSeBase*)c, xmlConsultaSituacaoAlterada);
    // A literal substring test, so it matches only this exact form, with no prefix, attributes or
    // whitespace inside the tag.
    if (situacao.Contains("<Situacao>4</Situacao>"))
    {
        // On false, the caller's string already holds the renamed request written above, not the
        // reply.
        return false;
    }
    else
    {
        *sXmlConsultaSituacao = situacao.Replace("ConsultarSituacaoLoteRpsResposta", "ConsultarLoteRpsResposta");
        // On true, the caller's string holds the reply with its root renamed to
        // ConsultarLoteRpsResposta, so it can be handled like a lote query reply.
        return true;
    }
}

/// <summary>
/// Looks for a print link in OutrasInformacoes under InfNfse; the false flag goes with the null
/// check that follows.
/// </summary>
internal static unsafe string jwa(CConexaoBetha* c, XmlDocument docXML)
{
    ushort p, s;

    var outrasInformacoesNodo = jjb((CConexaoNFSeBase*)c, "OutrasInformacoes", docXML, 0, "InfNfse", false);

    if (outrasInformacoesNodo != null)
    {
        var hstr2 = outrasInformacoesNodo.InnerText;
        // Link para visualizacao da Impressao da NFS-e
        if (hstr2.Contains("http://e-gov.betha.com.br/e-nota/"))
        {
            s = ((ushort)hstr2.IndexOf("http://e-gov.betha.com.br/e-nota/"));
            return hstr2.Substring(s, hstr2.Length - s);
        }
        else if (hstr2.Contains("https://e-gov.betha.com.br/e-nota/"))
        {
            p = ((ushort)hstr2.IndexOf("https://e-gov.betha.com.br/e-nota/"));
            return hstr2.Substring(p, hstr2.Length - p);
        }
    }
    // Without OutrasInformacoes or a matching link, an empty string is returned.
    return "";
}

internal static unsafe string jwc(CConexaoBetha* c, string sRespostaMsg)
{
    // Index 0 keeps the whole EnviarLoteRpsResposta element.
    return jvy(c, sRespostaMsg, 0);
}

/// <summary>
/// Posts with the "?method=EnviarLoteRpsEnvio" action string and trims the reply by node position,
/// not by name.
/// </summary>
internal static unsafe string jwd(CConexaoBetha* c, string sURL, string sDadosMsg)
{
    string response = null;

    //Cria a requisicao e recebe a resposta do webservice
    response = WebPostAction.Post(sURL, "?method=EnviarLoteRpsEnvio", sDadosMsg, (CConexaoNFSeBase*)c, true, false, true);

    //Retorna apenas a resposta do WS
    XmlDocument doc = new XmlDocument();
    doc.XmlResolver = null;
    doc.LoadXml(response);
    // Takes the first child of the last child of the document's last node. This finds the response
    // only if the reply keeps that layout, and an extra trailing node at either level would shift
    // it.
    response = doc.LastChild.LastChild.FirstChild.OuterXml;
    return response;
}

internal static unsafe string jwe(CConexaoBetha* c, string sRespostaMsg)
{
    // Index 1 unwraps ConsultarLoteRpsResposta and renames ComplNfse.
    return jvy(c, sRespostaMsg, 1);
}

internal static unsafe string jwh(CConexaoBetha* c, string sRespostaMsg)
{
    // Index 2 expects the ConsultarNfseRpsResposta root that jwi writes.
    return jvy(c, sRespostaMsg, 2);
}

internal static unsafe string jwi(CConexaoBetha* c, string sURL, string sDadosMsg)
{
    // The root override lets the deserializer accept a request whose root is ConsultarNfseRpsEnvio
    // in the hdx namespace, which differs from the proxy type's name ConsultarNfsePorRpsEnvio.
    System.Xml.Serialization.XmlRootAttribute xra = new System.Xml.Serialization.XmlRootAttribute("ConsultarNfseRpsEnvio");
    xra.Namespace = hdx((CConexaoNFSeBase*)c);

    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
        selrovia.FlyeNota_ConsultaNfsePorRps_Hom.ConsultarNEPorRpsService ConsultarNfsePorRps_Hom = new selrovia.FlyeNota_ConsultaNfsePorRps_Hom.ConsultarNEPorRpsService();
        jiz((CConexaoNFSeBase*)c, ConsultarNfsePorRps_Hom, sURL);

        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(selrovia.FlyeNota_ConsultaNfsePorRps_Hom.ConsultarNfsePorRpsEnvio), xra);
        selrovia.FlyeNota_ConsultaNfsePorRps_Hom.ConsultarNfsePorRpsEnvio CNPREnvio_Hom = (selrovia.FlyeNota_ConsultaNfsePorRps_Hom.ConsultarNfsePorRpsEnvio)(serializer.Deserialize(new System.IO.StringReader(sDadosMsg)));

        selrovia.FlyeNota_ConsultaNfsePorRps_Hom.ConsultarNfsePorRpsEnvioResponse resp_Hom = ConsultarNfsePorRps_Hom.ConsultarNfsePorRpsEnvio(CNPREnvio_Hom);
        // Serialises the reply under the root ConsultarNfseRpsResposta, the name that jvy looks
        // for with index 2.
        return SerializarComRaiz((CConexaoNFSe*)c, resp_Hom, resp_Hom.GetType(), "ConsultarNfseRpsResposta");
    }
    else
    {
        selrovia.FlyeNota_ConsultaNfsePorRps_Pro.ConsultarNEPorRpsService ConsultarNfsePorRps_Pro = new selrovia.FlyeNota_ConsultaNfsePorRps_Pro.ConsultarNEPorRpsService();
        jiz((CConexaoNFSeBase*)c, ConsultarNfsePorRps_Pro, sURL);

        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(selrovia.FlyeNota_ConsultaNfsePorRps_Pro.ConsultarNfsePorRpsEnvio), xra);
        selrovia.FlyeNota_ConsultaNfsePorRps_Pro.ConsultarNfsePorRpsEnvio CNPREnvio_Pro = (selrovia.FlyeNota_ConsultaNfsePorRps_Pro.ConsultarNfsePorRpsEnvio)(serializer.Deserialize(new System.IO.StringReader(sDadosMsg)));

        selrovia.FlyeNota_ConsultaNfsePorRps_Pro.ConsultarNfsePorRpsEnvioResponse resp_Pro = ConsultarNfsePorRps_Pro.ConsultarNfsePorRpsEnvio(CNPREnvio_Pro);
        return SerializarComRaiz((CConexaoNFSe*)c, resp_Pro, resp_Pro.GetType(), "ConsultarNfseRpsResposta");
    }
}

/// <summary>
/// Index 3 expects the ConsultarSituacaoLoteRpsResposta root that jwl writes.
/// </summary>
internal static unsafe string jwk(CConexaoBetha* c, string sRespostaMsg)
{
    return jvy(c, sRespostaMsg, 3);
}

/// <summary>
/// Same deserialise, call and re-serialise pattern as jwi, here for the lote status request.
/// </summary>
internal static unsafe string jwl(CConexaoBetha* c, string sURL, string sDadosMsg)
{
    if ((WKCWKEnumTipoAmbienteNFSe)nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == WKCWKEnumTipoAmbienteNFSe.WKCWKEnumTipoAmbienteNFSe_HOM)
    {
        selrovia.FlyeNota_ConsultaSituacaoLoteRps_Hom.ConsultarSituacaoLoteRpsService ConsultarSituacaoLoteRps_Hom = new selrovia.FlyeNota_ConsultaSituacaoLoteRps_Hom.ConsultarSituacaoLoteRpsService();

        // This object is used only for GetType when building the serializer; the deserialised
        // request then takes its place.
        selrovia.FlyeNota_ConsultaSituacaoLoteRps_Hom.ConsultarSituacaoLoteRpsEnvio CSLREnvio_Hom = new selrovia.FlyeNota_ConsultaSituacaoLoteRps_Hom.ConsultarSituacaoLoteRpsEnvio();
        jiz((CConexaoNFSeBase*)c, ConsultarSituacaoLoteRps_Hom, sURL);


        System.Xml.Serialization.XmlRootAttribute xra = new System.Xml.Serialization.XmlRootAttribute("ConsultarSituacaoLoteRpsEnvio");
        xra.Namespace = hdx((CConexaoNFSeBase*)c);
        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(CSLREnvio_Hom.GetType(), xra);
        System.IO.StringReader rdr = new System.IO.StringReader(sDadosMsg);

        CSLREnvio_Hom = (selrovia.FlyeNota_ConsultaSituacaoLoteRps_Hom.ConsultarSituacaoLoteRpsEnvio)(serializer.Deserialize(rdr));

        selrovia.FlyeNota_ConsultaSituacaoLoteRps_Hom.ConsultarSituacaoLoteRpsEnvioResponse resp_Hom = ConsultarSituacaoLoteRps_Hom.ConsultarSituacaoLoteRpsEnvio(CSLREnvio_Hom);

        // The ConsultarSituacaoLoteRpsResposta root is what jvy index 3 unwraps.
        return SerializarComRaiz((CConexaoNFSe*)c, resp_Hom, resp_Hom.GetType(), "ConsultarSituacaoLoteRpsResposta");

    }
    else
    {
        selrovia.FlyeNota_ConsultaSituacaoLoteRps_Pro.ConsultarSituacaoLoteRpsService ConsultarSituacaoLoteRps_Pro = new selrovia.FlyeNota_ConsultaSituacaoLoteRps_Pro.ConsultarSituacaoLoteRpsService();

        // As in the Hom branch, this instance only supplies the type to the serializer.
        selrovia.FlyeNota_ConsultaSituacaoLoteRps_Pro.ConsultarSituacaoLoteRpsEnvio CSLREnvio_Pro = new selrovia.FlyeNota_ConsultaSituacaoLoteRps_Pro.ConsultarSituacaoLoteRpsEnvio();
        jiz((CConexaoNFSeBase*)c, ConsultarSituacaoLoteRps_Pro, sURL);

        System.Xml.Serialization.XmlRootAttribute xra = new System.Xml.Serialization.XmlRootAttribute("ConsultarSituacaoLoteRpsEnvio");
        xra.Namespace = hdx((CConexaoNFSeBase*)c);
        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(CSLREnvio_Pro.GetType(), xra);
        System.IO.StringReader rdr = new System.IO.StringReader(sDadosMsg);

        CSLREnvio_Pro = (selrovia.FlyeNota_ConsultaSituacaoLoteRps_Pro.ConsultarSituacaoLoteRpsEnvio)(serializer.Deserialize(rdr));

        selrovia.FlyeNota_ConsultaSituacaoLoteRps_Pro.ConsultarSituacaoLoteRpsEnvioResponse resp_Pro = ConsultarSituacaoLoteRps_Pro.ConsultarSituacaoLoteRpsEnvio(CSLREnvio_Pro);
        return SerializarComRaiz((CConexaoNFSe*)c, resp_Pro, resp_Pro.GetType(), "ConsultarSituacaoLoteRpsResposta");
    }
}

internal static unsafe string jwn(CConexaoBetha* c, string sRespostaMsg)
{
    // Index 4 also fixes the misspelt CancelarNfseReposta name.
    return jvy(c, sRespostaMsg, 4);
}
}
