/*
 * Sends NFS-e service calls for several city connection types. Each method takes a raw pointer to
 * its city's connection struct and reinterprets it as CConexaoNFSeBase or CConexaoNFSe for shared
 * helpers. Three transport styles appear. Generated SOAP clients either get a typed request made
 * by deserializing the payload with XmlSerializer and have their reply serialized back through
 * SerializarRetorno, or take the payload string directly; hand-built posts through
 * WebPostAction.Post are framed by PrepararEnvio and TratarRetorno. EmHomologacao or
 * ObterAmbiente, read at a fixed offset in the connection, picks the *_Hom or *_Pro client types,
 * the namespaces and the URLs. Smaller hooks (ConfigurarCabecalho, ConfigurarLote, Tratar*,
 * Ajustar*) reshape request and reply XML between those steps.
 */
using System;
using System.Linq;
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.XPath;
using System.Net;


internal static partial class Module1
{
    /// <summary>
    /// Native entry point that returns the environment code as an sbyte. Every caller here passes
    /// the connection address advanced by 1392 bytes and compares the result with 1 or 2, so those
    /// comparisons decide which client, namespace or URL is used.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true, PreserveSig = true), SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal extern static unsafe sbyte ObterAmbiente(VALTANODadosDF_MestreNFSe* param0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true, PreserveSig = true), SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal extern static unsafe VALTANODadosDF_NFeTicketEmissao* CriarTicketEmissao(VALTANODadosDF_NFeTicketEmissao* param0, long* param1);

    /// <summary>
    /// Runs a by-RPS query for CConexaoBalnearioCamboriu. EmHomologacao picks the generated client
    /// namespace, XmlSerializer turns the payload into the matching request object, and
    /// SerializarRetorno turns the typed reply back into XML. Both branches are the same apart from
    /// the generated types and the parameter object from ObterParametrosHomologacao or
    /// ObterParametrosProducao, so a change to one branch must be mirrored in the other.
    /// </summary>
    internal static unsafe string ConsultarNfsePorRps(CConexaoBalnearioCamboriu* c, string sURL, string sDadosMsg)
    {
        try
        {
            // The (byte*) hop reinterprets the city struct as its base struct, which relies on the
            // base data starting at offset zero of CConexaoBalnearioCamboriu.
            if (EmHomologacao((CConexaoNFSeBase*)(byte*)c))
            {
                selrovia.Simplissweb_Homologacao.NfseService httpProtocol = new selrovia.Simplissweb_Homologacao.NfseService();
                // Configuration has to come before the call so the client uses sURL and the
                // connection's settings.
                ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocol, sURL);
                selrovia.Simplissweb_Homologacao.ConsultarNfseRpsEnvio rpsEnvio = new selrovia.Simplissweb_Homologacao.ConsultarNfseRpsEnvio();
                // The serializer takes the connection's namespace as its default, so the root of
                // sDadosMsg must be in that namespace or Deserialize throws
                // InvalidOperationException. The freshly built object only supplies GetType and is
                // replaced by the result.
                rpsEnvio = (selrovia.Simplissweb_Homologacao.ConsultarNfseRpsEnvio)(new XmlSerializer(rpsEnvio.GetType(), ObterNamespace((CConexaoNFSeBase*)(byte*)c))).Deserialize((TextReader)new StringReader(sDadosMsg));
                selrovia.Simplissweb_Homologacao.ConsultarNfseRpsResposta resp = httpProtocol.ConsultarNfsePorRps(rpsEnvio, ObterParametrosHomologacao(c));
                return SerializarRetorno((CConexaoNFSe*)(byte*)c, resp, tipo: resp.GetType(), strRootXml: "ConsultarNfseLoteRpsResposta");
            }
            selrovia.Simplissweb_BalnearioCamboriu_Pro.NfseService httpProtocol1 = new selrovia.Simplissweb_BalnearioCamboriu_Pro.NfseService();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocol1, sURL);
            selrovia.Simplissweb_BalnearioCamboriu_Pro.ConsultarNfseRpsEnvio rpsEnvio1 = new selrovia.Simplissweb_BalnearioCamboriu_Pro.ConsultarNfseRpsEnvio();
            rpsEnvio1 = (selrovia.Simplissweb_BalnearioCamboriu_Pro.ConsultarNfseRpsEnvio)(new XmlSerializer(rpsEnvio1.GetType(), ObterNamespace((CConexaoNFSeBase*)(byte*)c))).Deserialize((TextReader)new StringReader(sDadosMsg));
            var resp1 = httpProtocol1.ConsultarNfsePorRps(rpsEnvio1, ObterParametrosProducao(c));
            return SerializarRetorno((CConexaoNFSe*)(byte*)c, resp1, tipo: resp1.GetType(), strRootXml: "ConsultarNfseLoteRpsResposta");
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Cancellation counterpart of the by-RPS query for this connection, with the same
    /// homologation/production split; the root name passed to SerializarRetorno here is
    /// CancelarNfse.
    /// </summary>
    internal static unsafe string CancelarNfse(CConexaoBalnearioCamboriu* c, string sURL, string sDadosMsg)
    {
        try
        {
            if (EmHomologacao((CConexaoNFSeBase*)(byte*)c))
            {
                selrovia.Simplissweb_Homologacao.NfseService httpProtocol = new selrovia.Simplissweb_Homologacao.NfseService();
                ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocol, sURL);
                selrovia.Simplissweb_Homologacao.CancelarNfseEnvio cancelarNfseEnvio = new selrovia.Simplissweb_Homologacao.CancelarNfseEnvio();
                cancelarNfseEnvio = (selrovia.Simplissweb_Homologacao.CancelarNfseEnvio)(new XmlSerializer(cancelarNfseEnvio.GetType(), ObterNamespace((CConexaoNFSeBase*)(byte*)c))).Deserialize((TextReader)new StringReader(sDadosMsg));
                selrovia.Simplissweb_Homologacao.CancelarNfseResposta resp = httpProtocol.CancelarNfse(cancelarNfseEnvio, ObterParametrosHomologacao(c));
                return SerializarRetorno((CConexaoNFSe*)(byte*)c, resp, tipo: resp.GetType(), strRootXml: "CancelarNfse");
            }
            selrovia.Simplissweb_BalnearioCamboriu_Pro.NfseService httpProtocol1 = new selrovia.Simplissweb_BalnearioCamboriu_Pro.NfseService();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocol1, sURL);
            selrovia.Simplissweb_BalnearioCamboriu_Pro.CancelarNfseEnvio cancelarNfseEnvio1 = new selrovia.Simplissweb_BalnearioCamboriu_Pro.CancelarNfseEnvio();
            cancelarNfseEnvio1 = (selrovia.Simplissweb_BalnearioCamboriu_Pro.CancelarNfseEnvio)(new XmlSerializer(cancelarNfseEnvio1.GetType(), ObterNamespace((CConexaoNFSeBase*)(byte*)c))).Deserialize((TextReader)new StringReader(sDadosMsg));
            var resp1 = httpProtocol1.CancelarNfse(cancelarNfseEnvio1, ObterParametrosProducao(c));
            return SerializarRetorno((CConexaoNFSe*)(byte*)c, resp1, tipo: resp1.GetType(), strRootXml: "CancelarNfse");
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// For CConexaoBalsas the payload travels as text inside a hand-built SOAP envelope rather than
    /// through a generated client: namespace injection, MontarEnvelope, a post with an empty SOAP
    /// action, then ExtrairRetorno to unwrap the reply.
    /// </summary>
    internal static unsafe string RecepcionarLoteRps(CConexaoBalsas* c, string sURL, string sDadosMsg)
    {
        // Replace only matches the bare tag, so a root nfseLote that already has attributes gets
        // no default namespace. Every occurrence of the exact text is rewritten, not just the
        // first.
        sDadosMsg = sDadosMsg.Replace("<nfseLote>", "<nfseLote xmlns=\"http://www.ctaconsult.com/nfse\">");
        string dadosEnvio = MontarEnvelope(c, sDadosMsg);
        // The posted reply is treated as a whole SOAP envelope and handed to ExtrairRetorno, which
        // digs out the inner result.
        string envelope = WebPostAction.Post(sURL, "", dadosEnvio, (CConexaoNFSeBase*)(byte*)c, false, false, false);
        return ExtrairRetorno(c, envelope);
    }

    internal static unsafe string CancelarNfse(CConexaoBalsas* c, string sURL, string sDadosMsg)
    {
        // Same flow as reception for this connection, with the namespace injected into a bare
        // cancelamentoNfseLote root.
        sDadosMsg = sDadosMsg.Replace("<cancelamentoNfseLote>", "<cancelamentoNfseLote xmlns=\"http://www.ctaconsult.com/nfse\">");
        string dadosEnvio = MontarEnvelope(c, sDadosMsg);
        string envelope = WebPostAction.Post(sURL, "", dadosEnvio, (CConexaoNFSeBase*)(byte*)c, false, false, false);
        return ExtrairRetorno(c, envelope);
    }

    /// <summary>
    /// Builds the SOAP body for CConexaoBalsas. A header carrying the data version and an
    /// environment digit goes in arg0 and the payload in arg1, each inside CDATA so neither needs
    /// escaping within the envelope.
    /// </summary>
    internal static unsafe string MontarEnvelope(CConexaoBalsas* c, string sDadosEnvio)
    {
        string amb;
        // Only a result of exactly 1 yields "1"; any other value, including 0 or 2, yields "2".
        if (ObterAmbiente((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 1)
        {
            amb = "1";
        }
        else
        {
            amb = "2";
        }

        // With a version string v from ObterVersaoDados and amb "2", the header reads versao=v and
        // ambiente=2 inside cabecalhoNfseLote.
        string cabec = String.Format("<cabecalhoNfseLote xmlns=\"http://www.ctaconsult.com/nfse\"><versao>{0}</versao><ambiente>{1}</ambiente></cabecalhoNfseLote>", ObterVersaoDados((CConexaoNFSeBase*)(byte*)c), amb);
        return String.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:wsn=\"http://wsnfselote.ctaconsult.com.br/\"><soapenv:Body><wsn:executar><arg0><![CDATA[{0}]]></arg0><arg1><![CDATA[{1}]]></arg1></wsn:executar></soapenv:Body></soapenv:Envelope>", cabec, sDadosEnvio);
    }

    /// <summary>
    /// Parses the SOAP reply, takes the first element named return (found by BuscarNo with
    /// namespace comparison) and HTML-decodes its inner XML. The service returns the result
    /// document as escaped text, so for example &amp;lt;a&amp;gt;1&amp;lt;/a&amp;gt; becomes
    /// &lt;a&gt;1&lt;/a&gt;.
    /// </summary>
    internal static unsafe string ExtrairRetorno(CConexaoBalsas* c, string sDadosEnvio)
    {
        var doc = new XmlDocument();
        // A null XmlResolver keeps LoadXml from fetching any external DTD or entity the reply
        // refers to; the other parsers in this file do the same.
        doc.XmlResolver = null;
        doc.LoadXml(sDadosEnvio);
        return WebUtility.HtmlDecode(BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "return", docXML: doc, iTag: 0, strTag: "", compararNS: true).InnerXml);
    }

    /// <summary>
    /// Boa Vista reception. PrepararEnvio and TratarRetorno get the same service code (0 here; the
    /// sibling methods use 1, 2, 4 and 7), and that code must stay in step with the SOAP action
    /// string. AdicionarUrlConsulta then appends a consultation link when the reply holds an issued
    /// note.
    /// </summary>
    internal static unsafe string RecepcionarLoteRps(CConexaoBoaVista* c, string sURL, string sDadosMsg)
    {

        string Ret = null;
        Exception ex = null;
        try
        {
            sDadosMsg = PrepararEnvio(c, sDadosMsg: sDadosMsg, iServico: 0);
            Ret = String.Empty;
            // Post gets the SOAP action for this operation, and the body is the sDadosMsg already
            // prepared above.
            Ret = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Infse/RecepcionarLoteRps", sDadosMsg, (CConexaoNFSeBase*)(byte*)c, true, false, false);
            Ret = TratarRetorno(c, sDadosMsg: Ret, iServico: 0);
            // AdicionarUrlConsulta returns the text unchanged when no CompNfse is present, so
            // error replies pass through as they are.
            Ret = AdicionarUrlConsulta(c, sDadosMsg: Ret);
        }
        catch (Exception exep)
        {
            ex = exep;
            throw ex;
        }
        return Ret;
    }

    /// <summary>
    /// Same pipeline as reception, with service code 1 and the ConsultarLoteRps action, including
    /// the appended consultation URL.
    /// </summary>
    internal static unsafe string ConsultarLoteRps(CConexaoBoaVista* c, string sURL, string sDadosMsg)
    {

        string Ret = null;
        Exception ex = null;
        try
        {
            sDadosMsg = PrepararEnvio(c, sDadosMsg: sDadosMsg, iServico: 1);
            Ret = String.Empty;
            Ret = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Infse/ConsultarLoteRps", sDadosMsg, (CConexaoNFSeBase*)(byte*)c, true, false, false);
            Ret = TratarRetorno(c, sDadosMsg: Ret, iServico: 1);
            Ret = AdicionarUrlConsulta(c, sDadosMsg: Ret);
        }
        catch (Exception exep)
        {
            ex = exep;
            throw ex;
        }
        return Ret;
    }

    /// <summary>
    /// Service code 2 version of the pipeline; the reply can carry CompNfse, so
    /// AdicionarUrlConsulta may enrich it.
    /// </summary>
    internal static unsafe string ConsultarNfsePorRps(CConexaoBoaVista* c, string sURL, string sDadosMsg)
    {
        string Ret = null;
        Exception ex = null;
        try
        {
            sDadosMsg = PrepararEnvio(c, sDadosMsg: sDadosMsg, iServico: 2);
            Ret = String.Empty;
            Ret = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Infse/ConsultarNfsePorRps", sDadosMsg, (CConexaoNFSeBase*)(byte*)c, true, false, false);
            Ret = TratarRetorno(c, sDadosMsg: Ret, iServico: 2);
            Ret = AdicionarUrlConsulta(c, sDadosMsg: Ret);
        }
        catch (Exception exep)
        {
            ex = exep;
            throw ex;
        }
        return Ret;
    }

    /// <summary>
    /// Service code 4. Unlike the query methods, the reply comes straight from TratarRetorno with
    /// no URL added.
    /// </summary>
    internal static unsafe string CancelarNfse(CConexaoBoaVista* c, string sURL, string sDadosMsg)
    {

        string Ret = null;
        Exception ex = null;
        try
        {
            sDadosMsg = PrepararEnvio(c, sDadosMsg: sDadosMsg, iServico: 4);
            Ret = String.Empty;
            Ret = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Infse/CancelarNfse", sDadosMsg, (CConexaoNFSeBase*)(byte*)c, true, false, false);
            Ret = TratarRetorno(c, sDadosMsg: Ret, iServico: 4);
        }
        catch (Exception exep)
        {
            ex = exep;
            throw ex;
        }
        return Ret;
    }

    /// <summary>
    /// Service code 7, also returned without AdicionarUrlConsulta.
    /// </summary>
    internal static unsafe string SubstituirNfse(CConexaoBoaVista* c, string sURL, string sDadosMsg)
    {

        string Ret = null;
        Exception ex = null;
        try
        {
            sDadosMsg = PrepararEnvio(c, sDadosMsg: sDadosMsg, iServico: 7);
            Ret = String.Empty;
            Ret = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Infse/SubstituirNfse", sDadosMsg, (CConexaoNFSeBase*)(byte*)c, true, false, false);
            Ret = TratarRetorno(c, sDadosMsg: Ret, iServico: 7);
        }
        catch (Exception exep)
        {
            ex = exep;
            throw ex;
        }
        return Ret;
    }

    /// <summary>
    /// Reads back the URLConsulta element that AdicionarUrlConsulta appends inside Nfse, using the
    /// first match.
    /// </summary>
    internal static unsafe string ObterUrlConsulta(CConexaoBoaVista* c, XmlDocument doc)
    {
        return BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "URLConsulta", docXML: doc, iTag: 0, strTag: "", compararNS: true).InnerText;
    }

    /// <summary>
    /// Tells the cancellation handling which element name holds the cancellation timestamp for this
    /// connection.
    /// </summary>
    internal static unsafe string ObterTagDataHoraCancelamento(CConexaoBoaVista* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// Adds the xsi and xsd namespace declarations, the default namespace and a versao attribute
    /// from ObterVersao to the header. A null element is ignored, so callers need not check.
    /// </summary>
    internal static unsafe void ConfigurarCabecalho(CConexaoBoaVista* c, XmlElement eCabec)
    {
        if ((eCabec != null))
        {
            eCabec.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            eCabec.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            eCabec.SetAttribute("xmlns", "http://www.abrasf.org.br/nfse.xsd");
            eCabec.SetAttribute("versao", ObterVersao((CConexaoNFSeBase*)(byte*)c));
        }
    }

    /// <summary>
    /// Gives the lot element an Id of the form Lote_&lt;number&gt; and a versao attribute; sNumLote
    /// "15" yields Id="Lote_15". This variant writes Id with a capital letter, while the Cabo Santo
    /// Agostinho and Cacador variants write id.
    /// </summary>
    internal static unsafe void ConfigurarLote(CConexaoBoaVista* c, XmlElement eLoteRps, string sNumLote)
    {
        if ((eLoteRps != null))
        {
            eLoteRps.SetAttribute("Id", String.Format("Lote_{0}", sNumLote));
            eLoteRps.SetAttribute("versao", ObterVersao((CConexaoNFSeBase*)(byte*)c));
        }
    }

    /// <summary>
    /// Appends a URLConsulta element, built from the note number and verification code, inside the
    /// Nfse node of a reply.
    /// </summary>
    internal static unsafe string AdicionarUrlConsulta(CConexaoBoaVista* c, string sDadosMsg)
    {
        // This quick substring test skips parsing for replies that cannot contain an issued note,
        // such as message lists, and returns them unchanged.
        if ((!sDadosMsg.Contains("CompNfse")))
        {
            return sDadosMsg;
        }

        XmlDocument xmlRet = new XmlDocument();
        xmlRet.XmlResolver = null;
        Exception ex = null;
        try
        {
            // Malformed XML is rethrown to the caller instead of being returned.
            xmlRet.LoadXml(sDadosMsg);
        }
        catch (Exception exep)
        {
            ex = exep;
            throw ex;
        }

        XmlNode nodeComp = LocalizarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "CompNfse", docXML: xmlRet, iTag: 0, strTag: "");
        // The substring can occur without a CompNfse element, for example inside text content, and
        // then the original string is returned.
        if ((nodeComp == null))
        {
            return sDadosMsg;
        }

        XmlNode nodeNFSe = BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "Nfse", docXML: xmlRet, iTag: 0, strTag: "", compararNS: true);
        // The number and the verification code are taken from the first element with each name,
        // found the same way as the Nfse node.
        XmlNode nodeNumero = BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "Numero", docXML: xmlRet, iTag: 0, strTag: "", compararNS: true);
        XmlNode nodeCodVerificacao = BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "CodigoVerificacao", docXML: xmlRet, iTag: 0, strTag: "", compararNS: true);
        // CreateElement without a namespace puts URLConsulta in no namespace. Under a parent with
        // a default namespace the serializer writes xmlns="" on it, and the final Replace strips
        // that so the text shows it in the parent's namespace.
        XmlElement eURLConsulta = xmlRet.CreateElement("URLConsulta");
        string strURLConsulta = String.Empty;
        // Numero 123 and CodigoVerificacao ABC give a link ending in
        // numero=123&codigoVerificacao=ABC.
        strURLConsulta = String.Format("https://boavista.saatri.com.br/Relatorio/VisualizarNotaFiscal?numero={0}&codigoVerificacao={1}", nodeNumero.InnerText, nodeCodVerificacao.InnerText);
        eURLConsulta.InnerText = strURLConsulta;
        nodeNFSe.AppendChild(eURLConsulta);

        // The Replace works on the whole text, so any other xmlns="" in the reply is removed as
        // well.
        return xmlRet.OuterXml.Replace("xmlns=\"\"", "");
    }

    /// <summary>
    /// Chooses the XML namespace for CConexaoCaboSantoAgostinho: the alternate host when
    /// ObterAmbiente gives 2, the default host for any other value. XmlSerializer gets this value
    /// in RecepcionarLoteRps and CancelarNfse, so it must match the host that AjustarUrlServico
    /// leaves in the payload.
    /// </summary>
    internal static unsafe string ObterNamespace(CConexaoCaboSantoAgostinho* c)
    {
        if ((ObterAmbiente((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2))
        {
            return "http://www2.tinus.com.br";
        }
        else
        {
            return "http://www.tinus.com.br";
        }
    }

    /// <summary>
    /// Leaves the header element untouched for this connection.
    /// </summary>
    internal static unsafe void ConfigurarCabecalho(CConexaoCaboSantoAgostinho* c, XmlElement eCabec)
    {
    }
    /// <summary>
    /// Cancellation timestamp element name for this connection.
    /// </summary>
    internal static unsafe string ObterTagDataHoraCancelamento(CConexaoCaboSantoAgostinho* c)
    {
        return "DataHoraCancelamento";
    }
    /// <summary>
    /// When ObterAmbiente gives 2, rewrites every occurrence of the default host name in the
    /// payload to the alternate one, so the namespaces in the XML match ObterNamespace. Otherwise
    /// the text comes back as it was.
    /// </summary>
    internal static unsafe string AjustarUrlServico(CConexaoCaboSantoAgostinho* c, string sDadosMsg)
    {
        if ((ObterAmbiente((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2))
        {
            sDadosMsg = sDadosMsg.Replace("www.tinus.com.br", "www2.tinus.com.br");
        }
        return sDadosMsg;
    }

    /// <summary>
    /// Sets a lowercase id of the form Lote_&lt;number&gt; and, unlike the Boa Vista variant, no
    /// versao.
    /// </summary>
    internal static unsafe void ConfigurarLote(CConexaoCaboSantoAgostinho* c, XmlElement eLote, string sNumLote)
    {
        if ((eLote != null))
        {
            eLote.SetAttribute("id", String.Format("Lote_{0}", sNumLote));
        }
    }

    /// <summary>
    /// Cuts the useful element out of a reply. Service 1 (lot query) and service 2 (by-RPS query)
    /// return the OuterXml of the first wrapper element found; any other code returns the input
    /// text unchanged. The input is parsed first in every case, so malformed XML throws
    /// XmlException even when nothing is extracted.
    /// </summary>
    internal static unsafe string ExtrairRetorno(CConexaoCaboSantoAgostinho* c, string sDadosMsg, int iServico)
    {
        XmlDocument xmlOut = new XmlDocument();
        xmlOut.XmlResolver = null;
        xmlOut.LoadXml(sDadosMsg);
        if ((iServico == 1))
        {
            XmlNode xmlNFSe;
            // The wrapper name differs by environment: value 2 takes the ...Response element and
            // any other value the ...Result element. Either way, ConsultarLoteRpsResposta is the
            // fallback when the first lookup finds nothing.
            if ((ObterAmbiente((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2))
            {
                xmlNFSe = (XmlNode)LocalizarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "ConsultarLoteRpsResponse", docXML: xmlOut, iTag: 0, strTag: "");
            }
            else
            {
                xmlNFSe = (XmlNode)LocalizarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "ConsultarLoteRpsResult", docXML: xmlOut, iTag: 0, strTag: "");
            }
            if (xmlNFSe == null)
            {
                xmlNFSe = LocalizarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "ConsultarLoteRpsResposta", docXML: xmlOut, iTag: 0, strTag: "");
            }
            // OuterXml keeps the wrapper element itself, not just its contents.
            sDadosMsg = xmlNFSe.OuterXml;
        }
        else if ((iServico == 2))
        {
            // By-RPS replies follow the same fallback order without the environment split:
            // ...Response first, then ...Resposta.
            XmlNode xmlNFSe = LocalizarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "ConsultarNfsePorRpsResponse", docXML: xmlOut, iTag: 0, strTag: "");
            if (xmlNFSe == null)
            {
                xmlNFSe = LocalizarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "ConsultarNfsePorRpsResposta", docXML: xmlOut, iTag: 0, strTag: "");
            }
            sDadosMsg = xmlNFSe.OuterXml;
        }
        return sDadosMsg;
    }

    /// <summary>
    /// Pre-send hook for reception; AjustarUrlServico's host rewrite is all it applies.
    /// </summary>
    internal static unsafe string TratarEnvioRecepcao(CConexaoCaboSantoAgostinho* c, string sDadosMsg)
    {
        return AjustarUrlServico(c, sDadosMsg: sDadosMsg);
    }

    /// <summary>
    /// Reception for CConexaoCaboSantoAgostinho through generated clients: environment 2 selects
    /// the *_Hom types and any other value the *_Pro types. The payload is deserialized with
    /// ObterNamespace, so it must already carry the namespace that AjustarUrlServico produces. The
    /// typed reply is serialized back with root EnviarLoteRpsResposta.
    /// </summary>
    internal static unsafe string RecepcionarLoteRps(CConexaoCaboSantoAgostinho* c, string sURL, string sDadosMsg)
    {
        string gerado = String.Empty;
        if ((ObterAmbiente((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2))
        {
            selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Hom.RecepcionarLoteRps api = new selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Hom.RecepcionarLoteRps();
            selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Hom.EnviarLoteRpsEnvio operation = new selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Hom.EnviarLoteRpsEnvio();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)api, sURL);
            operation = (selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Hom.EnviarLoteRpsEnvio)new XmlSerializer(operation.GetType(), ObterNamespace(c)).Deserialize(new StringReader(sDadosMsg));
            selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Hom.EnviarLoteRpsResposta resultado = api.CallRecepcionarLoteRps(operation);
            gerado = SerializarRetorno((CConexaoNFSe*)(byte*)c, resultado, tipo: resultado.GetType(), strRootXml: "EnviarLoteRpsResposta");
        }
        else
        {
            selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Pro.RecepcionarLoteRps api = new selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Pro.RecepcionarLoteRps();
            selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Pro.EnviarLoteRpsEnvio operation = new selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Pro.EnviarLoteRpsEnvio();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)api, sURL);
            operation = (selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Pro.EnviarLoteRpsEnvio)new XmlSerializer(operation.GetType(), ObterNamespace(c)).Deserialize(new StringReader(sDadosMsg));
            selrovia.CaboSantoAgostinho_RecepcionarLoteRps_Pro.EnviarLoteRpsResposta resultado = api.CallRecepcionarLoteRps(operation);
            gerado = SerializarRetorno((CConexaoNFSe*)(byte*)c, resultado, tipo: resultado.GetType(), strRootXml: "EnviarLoteRpsResposta");
        }
        return gerado;
    }

    /// <summary>
    /// The lot query and by-RPS query pre-send hooks also only rewrite the host.
    /// </summary>
    internal static unsafe string TratarEnvioConsultaLote(CConexaoCaboSantoAgostinho* c, string sDadosMsg)
    {
        return AjustarUrlServico(c, sDadosMsg: sDadosMsg);
    }
    /// <summary>
    /// Lot query replies are reduced with service code 1 of ExtrairRetorno.
    /// </summary>
    internal static unsafe string TratarRetornoConsultaLote(CConexaoCaboSantoAgostinho* c, string sDadosMsg)
    {
        return ExtrairRetorno(c, sDadosMsg: sDadosMsg, iServico: 1);
    }

    internal static unsafe string TratarEnvioConsultaNfsePorRps(CConexaoCaboSantoAgostinho* c, string sDadosMsg)
    {
        return AjustarUrlServico(c, sDadosMsg: sDadosMsg);
    }

    /// <summary>
    /// By-RPS replies are reduced with service code 2.
    /// </summary>
    internal static unsafe string TratarRetornoConsultaNfsePorRps(CConexaoCaboSantoAgostinho* c, string sDadosMsg)
    {
        return ExtrairRetorno(c, sDadosMsg: sDadosMsg, iServico: 2);
    }

    /// <summary>
    /// Cancellation follows the same shape as reception for this connection, with the CancelarNfse
    /// client types and reply root CancelarNfseResposta, so the two branches must be kept in step.
    /// </summary>
    internal static unsafe string CancelarNfse(CConexaoCaboSantoAgostinho* c, string sURL, string sDadosMsg)
    {
        string gerado = String.Empty;
        if ((ObterAmbiente((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2))
        {
            selrovia.CaboSantoAgostinho_CancelarNfse_Hom.CancelarNfse api = new selrovia.CaboSantoAgostinho_CancelarNfse_Hom.CancelarNfse();
            selrovia.CaboSantoAgostinho_CancelarNfse_Hom.CancelarNfseEnvio operation = new selrovia.CaboSantoAgostinho_CancelarNfse_Hom.CancelarNfseEnvio();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)api, sURL);
            operation = (selrovia.CaboSantoAgostinho_CancelarNfse_Hom.CancelarNfseEnvio)new XmlSerializer(operation.GetType(), ObterNamespace(c)).Deserialize(new StringReader(sDadosMsg));
            selrovia.CaboSantoAgostinho_CancelarNfse_Hom.CancelarNfseResposta resultado = api.CallCancelarNfse(operation);
            gerado = SerializarRetorno((CConexaoNFSe*)(byte*)c, resultado, tipo: resultado.GetType(), strRootXml: "CancelarNfseResposta");
        }
        else
        {
            selrovia.CaboSantoAgostinho_CancelarNfse_Pro.CancelarNfse api = new selrovia.CaboSantoAgostinho_CancelarNfse_Pro.CancelarNfse();
            selrovia.CaboSantoAgostinho_CancelarNfse_Pro.CancelarNfseEnvio operation = new selrovia.CaboSantoAgostinho_CancelarNfse_Pro.CancelarNfseEnvio();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)api, sURL);
            operation = (selrovia.CaboSantoAgostinho_CancelarNfse_Pro.CancelarNfseEnvio)new XmlSerializer(operation.GetType(), ObterNamespace(c)).Deserialize(new StringReader(sDadosMsg));
            selrovia.CaboSantoAgostinho_CancelarNfse_Pro.CancelarNfseResposta resultado = api.CallCancelarNfse(operation);
            gerado = SerializarRetorno((CConexaoNFSe*)(byte*)c, resultado, tipo: resultado.GetType(), strRootXml: "CancelarNfseResposta");
        }
        return gerado;
    }

    /// <summary>
    /// Sets the header's default namespace declaration to the connection's namespace from
    /// ObterNamespace; null is ignored.
    /// </summary>
    internal static unsafe void ConfigurarCabecalho(CConexaoCacador* c, XmlElement eCabec)
    {
        if ((eCabec != null))
        {
            eCabec.SetAttribute("xmlns", ObterNamespace((CConexaoNFSeBase*)(byte*)c));
        }
    }

    /// <summary>
    /// Sets a lowercase id and a versao from ObterVersao; lot 7 gives id="Lote_7".
    /// </summary>
    internal static unsafe void ConfigurarLote(CConexaoCacador* c, XmlElement eLote, string sNumLote)
    {
        if ((eLote != null))
        {
            eLote.SetAttribute("id", String.Format("Lote_{0}", sNumLote));
            eLote.SetAttribute("versao", ObterVersao((CConexaoNFSeBase*)(byte*)c));
        }
    }

    internal static unsafe string ObterTagDataHoraCancelamento(CConexaoCacador* c)
    {
        return "DataHoraCancelamento";
    }

    /// <summary>
    /// Makes sure an empty query reply still holds a ListaMensagemRetorno element. iEnum 1 checks
    /// the first ConsultarLoteRpsResposta node, iEnum 2 the first ListaNfse node, and any other
    /// value leaves the text alone. The XML is only rebuilt when an element is added, so untouched
    /// replies come back as the same string.
    /// </summary>
    internal static unsafe string CompletarListaMensagem(CConexaoCacador* c, string sMensagemXml, int iEnum)
    {
        XmlDocument xmlOut = new XmlDocument();
        xmlOut.XmlResolver = null;
        xmlOut.LoadXml(sMensagemXml);
        if ((iEnum == 1))
        {
            XmlNode nodeListMsg = BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "ConsultarLoteRpsResposta", docXML: xmlOut, iTag: 0, strTag: "", compararNS: true);

            // HasChildNodes is false only when the node has no element or text child at all; any
            // content leaves the reply as received.
            if ((nodeListMsg.HasChildNodes == false))
            {
                XmlElement elementItemLista = xmlOut.CreateElement("ListaMensagemRetorno");
                nodeListMsg.AppendChild(elementItemLista);
                // The document's InnerXml rebuilds the whole reply with the new empty element,
                // which CreateElement leaves in no namespace.
                sMensagemXml = xmlOut.InnerXml;
            }
        }
        else if ((iEnum == 2)) // Consultar por RPS
        { // ConsultarNfsePorRpsResposta
            XmlNode nodeListNfse = BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "ListaNfse", docXML: xmlOut, iTag: 0, strTag: "", compararNS: true);
            if (nodeListNfse.HasChildNodes == false)
            {
                XmlElement eList = xmlOut.CreateElement("ListaMensagemRetorno");
                nodeListNfse.AppendChild(eList);
                sMensagemXml = xmlOut.InnerXml;
            }
        }
        return sMensagemXml;
    }

    /// <summary>
    /// Builds the public consultation link from fields of the issued note. Numero, Serie and
    /// CodigoVerificacao are looked up with InfNfse as strTag, Tipo with IdentificacaoRps and Cnpj
    /// with IdentificacaoPrestador. The base address depends on the environment, and the query
    /// parameters follow in a fixed order.
    /// </summary>
    internal static unsafe string MontarUrlConsulta(CConexaoCacador* c, XmlDocument docXML)
    {
        XmlNode nodeNumero = BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "Numero", docXML: docXML, iTag: 0, strTag: "InfNfse", compararNS: true);
        XmlNode nodeSerie = BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "Serie", docXML: docXML, iTag: 0, strTag: "InfNfse", compararNS: true);
        XmlNode nodeTipo = BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "Tipo", docXML: docXML, iTag: 0, strTag: "IdentificacaoRps", compararNS: true);
        XmlNode nodeCnpj = BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "Cnpj", docXML: docXML, iTag: 0, strTag: "IdentificacaoPrestador", compararNS: true);
        XmlNode nodeCodigoVerificacao = BuscarNo((CConexaoNFSeBase*)(byte*)c, tagXMLRetorno: "CodigoVerificacao", docXML: docXML, iTag: 0, strTag: "InfNfse", compararNS: true);
        string sNumeroNfse = nodeNumero.InnerText;
        // Drops the first four characters of the number: "12340057" becomes "0057", a
        // four-character number becomes empty, and shorter numbers pass through unchanged.
        if (sNumeroNfse.Length >= 4)
        {
            sNumeroNfse = sNumeroNfse.Substring(4);
        }
        string sCnpj = nodeCnpj.InnerText;
        string sSerieNfse = nodeSerie.InnerText;
        string sTipoRps = nodeTipo.InnerText;
        string sCodVerificacao = nodeCodigoVerificacao.InnerText;

        string urlConsulta;
        // Only value 2 picks the first base address; every other environment value uses the
        // second.
        if (ObterAmbiente((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
        {
            urlConsulta = "http://nfse-teste.publica.inf.br/"; // Homologação
        }
        else
        {
            urlConsulta = "http://nfse1.publica.inf.br/"; // Produção
        }
        // Number 0057, series A1 and type 1 produce nfp_numero=0057&nfp_serie=A1&nfp_tipo=1,
        // followed by the CNPJ and the verification code in that order.
        urlConsulta = urlConsulta + String.Format("cacador_nfse/NFES?nfp_numero={0}&nfp_serie={1}&nfp_tipo={2}&cdt_cnpjcpf={3}&chave_validacao={4}", 
                                                    sNumeroNfse, sSerieNfse, sTipoRps, sCnpj, sCodVerificacao);
        return urlConsulta;
    }

    /// <summary>
    /// Cacador calls hand the payload string straight to the generated client and return its string
    /// reply without deserializing; environment 2 picks the *_Hom client and anything else *_Pro.
    /// The lot query, by-RPS query and cancellation below repeat this shape.
    /// </summary>
    internal static unsafe string RecepcionarLoteRps(CConexaoCacador* c, string sURL, string sDadosMsg)
    {
        if ((ObterAmbiente((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2))
        {
            selrovia.Cacador_Hom.ServicesService httpProtocol = new selrovia.Cacador_Hom.ServicesService();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocol, sURL);
            return httpProtocol.RecepcionarLoteRps(sDadosMsg);
        }
        else
        {
            selrovia.Cacador_Pro.ServicesService httpProtocol = new selrovia.Cacador_Pro.ServicesService();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocol, sURL);
            return httpProtocol.RecepcionarLoteRps(sDadosMsg);
        }
    }

    internal static unsafe string ConsultarLoteRps(CConexaoCacador* c, string sURL, string sDadosMsg)
    {
        if ((ObterAmbiente((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2))
        {
            selrovia.Cacador_Hom.ServicesService httpProtocol = new selrovia.Cacador_Hom.ServicesService();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocol, sURL);
            return httpProtocol.ConsultarLoteRps(sDadosMsg);
        }
        else
        {
            selrovia.Cacador_Pro.ServicesService httpProtocol = new selrovia.Cacador_Pro.ServicesService();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocol, sURL);
            return httpProtocol.ConsultarLoteRps(sDadosMsg);
        }
    }

    /// <summary>
    /// Lot query replies go through CompletarListaMensagem with iEnum 1.
    /// </summary>
    internal static unsafe string TratarRetornoConsultaLote(CConexaoCacador* c, string sDadosMsg)
    {
        return CompletarListaMensagem(c, sMensagemXml: sDadosMsg, iEnum: 1);
    }
    
    /// <summary>
    /// Both client variables are declared up front, but only the one for the current environment is
    /// created.
    /// </summary>
    internal static unsafe string ConsultarNfsePorRps(CConexaoCacador* c, string sURL, string sDadosMsg)
    {
        selrovia.Cacador_Hom.ServicesService httpProtocolHom;
        selrovia.Cacador_Pro.ServicesService httpProtocol;
        if ((ObterAmbiente((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2))
        {
            httpProtocolHom = new selrovia.Cacador_Hom.ServicesService();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocolHom, sURL);
            return httpProtocolHom.ConsultarNfsePorRps(sDadosMsg);
        }
        else
        {
            httpProtocol = new selrovia.Cacador_Pro.ServicesService();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocol, sURL);
            return httpProtocol.ConsultarNfsePorRps(sDadosMsg);
        }
    }

    /// <summary>
    /// By-RPS replies go through CompletarListaMensagem with iEnum 2.
    /// </summary>
    internal static unsafe string TratarRetornoConsultaNfsePorRps(CConexaoCacador* c, string sDadosMsg)
    {
        return CompletarListaMensagem(c, sMensagemXml: sDadosMsg, iEnum: 2);
    }

    internal static unsafe string CancelarNfse(CConexaoCacador* c, string sURL, string sDadosMsg)
    {
        if ((ObterAmbiente((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2))
        {
            selrovia.Cacador_Hom.ServicesService httpProtocol = new selrovia.Cacador_Hom.ServicesService();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocol, sURL);
            return httpProtocol.CancelarNfse(sDadosMsg);
        }
        else
        {
            selrovia.Cacador_Pro.ServicesService httpProtocol = new selrovia.Cacador_Pro.ServicesService();
            ConfigurarWebService((CConexaoNFSeBase*)(byte*)c, (System.Web.Services.Protocols.SoapHttpClientProtocol)httpProtocol, sURL);
            return httpProtocol.CancelarNfse(sDadosMsg);
        }
    }

    /// <summary>
    /// Gives the slash-separated relative element path to the RPS identification inside a
    /// CConexaoBetha200 document.
    /// </summary>
    internal static unsafe string ObterCaminhoIdentificacaoRps(CConexaoBetha200* c)
        {
        return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
    }
    /// <summary>
    /// Cancellation replies for CConexaoCachoeiraDoSul go through TratarRetorno with service code
    /// 4, the code the Boa Vista cancellation also uses.
    /// </summary>
    internal static unsafe string TratarRetornoCancelamento(CConexaoCachoeiraDoSul* c, string sDadosMsg)
    {
        return TratarRetorno(c, sDadosMsg: sDadosMsg, iServico: 4);
    }

    /// <summary>
    /// Turns the default namespace declaration on the ConsultarNfseRpsEnvio root into a prefixed
    /// ns3 declaration. The root and its unprefixed children then leave that namespace while the
    /// prefix stays declared. The match is literal, so a different quote style or attribute layout
    /// leaves the text unchanged.
    /// </summary>
    internal static unsafe string AjustarConsultaNfsePorRps(CConexaoCachoeiraDoSul* c, string sDadosMsg)
    {
        return sDadosMsg.Replace("ConsultarNfseRpsEnvio xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\"", "ConsultarNfseRpsEnvio xmlns:ns3=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\"");
    }

    /// <summary>
    /// Removes the default namespace declaration from the ConsultarLoteRpsEnvio root entirely,
    /// leaving unprefixed elements in no namespace; the same literal-match rule applies.
    /// </summary>
    internal static unsafe string AjustarConsultaLote(CConexaoCachoeiraDoSul* c, string sDadosMsg)
    {
        return sDadosMsg.Replace("ConsultarLoteRpsEnvio xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\"", "ConsultarLoteRpsEnvio");
    }

    /// <summary>
    /// Cachoeira do Sul reception follows the Boa Vista pipeline with service code 0 and the
    /// INFSEGeracao action, and the reply gets a consultation URL through AdicionarUrlConsulta.
    /// </summary>
    internal static unsafe string RecepcionarLoteRps(CConexaoCachoeiraDoSul* c, string sURL, string sDadosMsg)
    {

        string Ret = null;
        Exception ex = null;
        try
        {
            sDadosMsg = PrepararEnvio(c, sDadosMsg: sDadosMsg, iServico: 0);
            Ret = String.Empty;
            Ret = WebPostAction.Post(sURL, "http://tempuri.org/INFSEGeracao/RecepcionarLoteRps", sDadosMsg, (CConexaoNFSeBase*)(byte*)c, true, false, false);
            Ret = TratarRetorno(c, sDadosMsg: Ret, iServico: 0);
            Ret = AdicionarUrlConsulta(c, sDadosMsg: Ret);
        }
        catch (Exception exep)
        {
            ex = exep;
            throw ex;
        }
        return Ret;
    }

    /// <summary>
    /// Lot query with service code 1 and the INFSEConsultas action; unlike reception, no URL is
    /// appended.
    /// </summary>
    internal static unsafe string ConsultarLoteRps(CConexaoCachoeiraDoSul* c, string sURL, string sDadosMsg)
    {

        string Ret = null;
        Exception ex = null;
        try
        {
            sDadosMsg = PrepararEnvio(c, sDadosMsg: sDadosMsg, iServico: 1);
            Ret = String.Empty;
            Ret = WebPostAction.Post(sURL, "http://tempuri.org/INFSEConsultas/ConsultarLoteRps", sDadosMsg, (CConexaoNFSeBase*)(byte*)c, true, false, false);
            Ret = TratarRetorno(c, sDadosMsg: Ret, iServico: 1);
        }
        catch (Exception exep)
        {
            ex = exep;
            throw ex;
        }
        return Ret;
    }

    /// <summary>
    /// By-RPS query with service code 2, also returned without AdicionarUrlConsulta.
    /// </summary>
    internal static unsafe string ConsultarNfsePorRps(CConexaoCachoeiraDoSul* c, string sURL, string sDadosMsg)
    {

        string Ret = null;
        Exception ex = null;
        try
        {
            sDadosMsg = PrepararEnvio(c, sDadosMsg: sDadosMsg, iServico: 2);
            Ret = String.Empty;
            Ret = WebPostAction.Post(sURL, "http://tempuri.org/INFSEConsultas/ConsultarNfsePorRps", sDadosMsg, (CConexaoNFSeBase*)(byte*)c, true, false, false);
            Ret = TratarRetorno(c, sDadosMsg: Ret, iServico: 2);
        }
        catch (Exception exep)
        {
            ex = exep;
            throw ex;
        }
        return Ret;
    }
}
