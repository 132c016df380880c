/*
 * Per-city adapters for ABRASF-style NFS-e web services (CachoeiraDoSul, CachoeiroItapemirim,
 * Camacari, Canela, Cariacica). Each takes an unmanaged connection pointer, a URL and an XML
 * message, and returns the service reply as a string. Raw connection data is read through native
 * imports at fixed byte offsets from that pointer. For example, nfo at offset 1392 returns a
 * value, and a result of 2 switches several cities between two endpoints or proxy classes.
 * Outgoing messages are wrapped by a per-city helper (CachoeiraDoSulMontarEnvelopeSoap, hld, hmf),
 * sent with WebPostAction.Post or a generated SOAP client, and the reply is unwrapped and
 * post-processed before it is returned.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.ServiceModel;
using System.Xml;
using ADODB;

internal partial class Module1
{
    /// <summary>
    /// nfo uses the thiscall convention, so its pointer argument is passed as the native object's
    /// this pointer. Callers pass the connection pointer offset by 1392 bytes and compare the sbyte
    /// result with 2.
    /// </summary>
    [DllImport("wkNfeV4-12.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte nfo(CWKDadosDF_MestreNFSe* p0);


    /// <summary>
    /// ngf returns a uint that NFSeBaseGetCodigoMunicipio reinterprets as a CodigoMunicipioIBGE
    /// value. It is reached at offset 392 from a CConexaoNFSeBase pointer.
    /// </summary>
    [DllImport("wkNfeV4-12.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint ngf(CWKDadosDF_RaizNFSeLeOut* p0);


    /// <summary>
    /// This ngg overload takes only the object pointer and returns a pointer to a null-terminated
    /// byte string, which CanelaAjustarIdDeclaracao turns into a managed string.
    /// </summary>
    [DllImport("wkNf_NFePers-12.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* ngg(ATL.cg* p0);


    /// <summary>
    /// This ngg overload adds an int argument and is bound to a different native library than the
    /// one-argument overload, despite sharing the name.
    /// </summary>
    [DllImport("wkNf_NFePers_Unico-12.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* ngg(ATL.cg* p0, int p1);


    /// <summary>
    /// org takes and returns a CWKDadosDF_NFeTicketEmissao pointer and also receives a pointer to a
    /// long.
    /// </summary>
    [DllImport("wkNfeV4-12.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWKDadosDF_NFeTicketEmissao* org(CWKDadosDF_NFeTicketEmissao* p0, long* p1);

    /// <summary>
    /// Wraps the message with request type 4, posts it with the CancelarNfse SOAP action, and
    /// returns the raw reply with no further processing. Exceptions from wrapping or posting
    /// propagate to the caller.
    /// </summary>
    internal static unsafe string CachoeiraDoSulCancelarNfse(CConexaoCachoeiraDoSul* c, string sURL, string sDadosMsg)
    {
        string result;
        try
        {
            sDadosMsg = CachoeiraDoSulMontarEnvelopeSoap(c, sDadosMsg, 4);
            string text = string.Empty;
            text = WebPostAction.Post(sURL, "http://tempuri.org/INFSEGeracao/CancelarNfse", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            result = text;
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return result;
    }

    /// <summary>
    /// Same flow as the cancel call but with request type 7 and the SubstituirNfse action. The
    /// reply then goes through hjo with the same type code before it is returned.
    /// </summary>
    internal static unsafe string CachoeiraDoSulSubstituirNfse(CConexaoCachoeiraDoSul* c, string sURL, string sDadosMsg)
    {
        string result;
        try
        {
            sDadosMsg = CachoeiraDoSulMontarEnvelopeSoap(c, sDadosMsg, 7);
            string text = string.Empty;
            text = WebPostAction.Post(sURL, "http://tempuri.org/INFSEGeracao/SubstituirNfse", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            text = hjo(c, text, 7);
            result = text;
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return result;
    }

    /// <summary>
    /// Returns one of two fixed portal URLs based on nfo at offset 1392. A result of 2 selects the
    /// address ending in nfse.portal.teste/, and any other value selects the one ending in
    /// nfse.portal/.
    /// </summary>
    internal static unsafe string CachoeiraDoSulGetUrlConsulta(CConexaoCachoeiraDoSul* c, XmlDocument A_0)
    {
        checked
        {
            string result;
            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
            {
                result = "http://cachoeiradosul-portais.govcloud.com.br/nfse.portal.teste/";
            }
            else
            {
                result = "http://cachoeiradosul-portais.govcloud.com.br/nfse.portal/";
            }
            return result;
        }
    }

    /// <summary>
    /// The tag name is the constant DataHora, the same value every city in this file returns.
    /// </summary>
    internal static unsafe string CachoeiraDoSulGetTagDataHora(CConexaoCachoeiraDoSul* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// A null header element is ignored. Otherwise versao comes from hfc, and the default namespace
    /// is the same tempuri.org URI used for the SOAP body element in
    /// CachoeiraDoSulMontarEnvelopeSoap.
    /// </summary>
    internal static unsafe void CachoeiraDoSulSetAtributosCabecalho(CConexaoCachoeiraDoSul* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            eCabec.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
            eCabec.SetAttribute("xmlns", "http://tempuri.org/");
        }
    }

    /// <summary>
    /// Builds the lot Id by prefixing the number: sNumLote "42" gives Id="Lote_42". A null element
    /// is skipped.
    /// </summary>
    internal static unsafe void CachoeiraDoSulSetAtributosLote(CConexaoCachoeiraDoSul* c, XmlElement eLoteRps, string sNumLote)
    {
        if (eLoteRps != null)
        {
            eLoteRps.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            eLoteRps.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    internal static unsafe string CachoeiraDoSulMontarEnvelopeSoap(CConexaoCachoeiraDoSul* c, string sDadosMsg, ushort iTipoRequest)
    {
        string sMetodo = string.Empty;
        // The header XML comes from isn. It is embedded inside the Header element, where an XML
        // declaration is not allowed, so its declaration is removed on the next lines.
        string sCabecalho = isn((CConexaoAbrasf200*)c);
        string sPrefixoEnvelope = "soap";
        string sPrefixoTem = string.Empty;
        string sNamespaceTem = string.Empty;
        // Only this exact declaration text is removed. A declaration with other quoting, casing or
        // attributes stays in the header.
        sCabecalho = sCabecalho.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
        // Only EnviarLoteRpsEnvio with the default ABRASF namespace is affected. Its default
        // namespace declaration is swapped for the prefixed declarations ns2 and ns3, so the root
        // no longer carries a default namespace.
        sDadosMsg = sDadosMsg.Replace("EnviarLoteRpsEnvio xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\"", "EnviarLoteRpsEnvio xmlns:ns2=\"http://www.w3.org/2000/09/xmldsig#\" xmlns:ns3=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\"");
        // Only 0, 1, 2, 4 and 7 set a method name. Any other value leaves sMetodo empty, so the
        // body element is written with no name.
        switch (iTipoRequest)
        {
            case 0:
                sMetodo = "RecepcionarLoteRps";
                break;
            case 1:
                sMetodo = "ConsultarLoteRps";
                break;
            // ConsultarNfsePorRps uses a different layout. It has the soapenv prefix, a tem
            // namespace declared on the envelope, and tem: on the header elements and on xmlEnvio.
            // Its payload is wrapped in CDATA instead of being escaped.
            case 2:
                {
                    sMetodo = "tem:ConsultarNfsePorRps";
                    sPrefixoEnvelope = "soapenv";
                    sPrefixoTem = "tem:";
                    // Replacing the bare name also rewrites closing tags, e.g. </cabecalho>
                    // becomes </tem:cabecalho>, so the header stays well formed.
                    sCabecalho = sCabecalho.Replace("cabecalho", "tem:cabecalho");
                    sCabecalho = sCabecalho.Replace("versaoDados", "tem:versaoDados");
                    sNamespaceTem = " xmlns:tem=\"http://tempuri.org/\"";
                    break;
                }
            case 4:
                sMetodo = "CancelarNfse";
                break;
            case 7:
                sMetodo = "SubstituirNfse";
                break;
        }
        checked
        {
            // The array positions match the format placeholders: {0} payload, {1} method, {2}
            // header, {3} envelope prefix, {4} xmlEnvio prefix, {5} extra namespace declaration.
            // Every type except 2 HTML-encodes the payload so it travels as text inside xmlEnvio.
            object[] array = new object[]
            {
            (iTipoRequest != 2) ? WebUtility.HtmlEncode(sDadosMsg) : "<![CDATA[" + sDadosMsg + "]]>",
            sMetodo,
            sCabecalho,
            sPrefixoEnvelope,
            sPrefixoTem,
            sNamespaceTem
            };
            return string.Format("<{3}:Envelope xmlns:{3}=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"{5}><{3}:Header>{2}</{3}:Header><{3}:Body><{1} xmlns=\"http://tempuri.org/\"><{4}xmlEnvio>{0}</{4}xmlEnvio></{1}></{3}:Body></{3}:Envelope>", array);
        }
    }

    /// <summary>
    /// If the reply text contains CompNfse anywhere, the whole reply is replaced by the portal URL,
    /// chosen the same way as in CachoeiraDoSulGetUrlConsulta. Any other reply is returned
    /// unchanged.
    /// </summary>
    internal static unsafe string CachoeiraDoSulTratarRetornoUrl(CConexaoCachoeiraDoSul* c, string sDadosMsg)
    {
        checked
        {
            if (sDadosMsg.Contains("CompNfse"))
            {
                if (Module1.nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
                {
                    sDadosMsg = "http://cachoeiradosul-portais.govcloud.com.br/nfse.portal.teste/";
                }
                else
                {
                    sDadosMsg = "http://cachoeiradosul-portais.govcloud.com.br/nfse.portal/";
                }
            }
            return sDadosMsg;
        }
    }

    internal static unsafe string CachoeiroItapemirimGetTagDataHora(CConexaoCachoeiroItapemirim* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// Unlike CachoeiraDoSul, the default namespace comes from hdx rather than a fixed URI. A null
    /// element is skipped.
    /// </summary>
    internal static unsafe void CachoeiroItapemirimSetAtributosCabecalho(CConexaoCachoeiroItapemirim* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
            eCabec.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// The reply must be well-formed XML, or LoadXml throws XmlException. The method returns the
    /// InnerText of the outputXML node that jjc locates at index 0; if jjc returns null, the
    /// serialized reply is returned as given. InnerText unescapes its content, so an escaped XML
    /// payload comes back as markup.
    /// </summary>
    internal static unsafe string CachoeiroItapemirimExtrairOutputXml(CConexaoCachoeiroItapemirim* c, string sDadosMsg)
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(sDadosMsg);
        XmlNode xmlNode = jjc((CConexaoNFSeBase*)c, "outputXML", xmlDocument, 0, "");
        if (xmlNode != null)
        {
            sDadosMsg = xmlNode.InnerText;
        }
        return sDadosMsg;
    }

    /// <summary>
    /// Same Lote_ Id format as CachoeiraDoSul, plus versao from hfc.
    /// </summary>
    internal static unsafe void CachoeiroItapemirimSetAtributosLote(CConexaoCachoeiroItapemirim* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Declares the xsi and xsd prefixes and sets the default namespace on the envio element from
    /// hdx.
    /// </summary>
    internal static unsafe void CachoeiroItapemirimSetAtributosEnvioLote(CConexaoCachoeiroItapemirim* c, XmlElement envioLote)
    {
        if (envioLote != null)
        {
            envioLote.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            envioLote.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            envioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Each call builds a new WCF client over BasicHttpBinding with Transport security, so sURL
    /// must use the https scheme. The header from isn is read before jja runs. Header and payload
    /// travel in the input object as nfseCabecMsg and nfseDadosMsg.
    /// </summary>
    internal static unsafe string CachoeiroItapemirimRecepcionarLoteRps(CConexaoCachoeiroItapemirim* c, string sURL, string sDadosMsg)
    {
        string text = isn((CConexaoAbrasf200*)c);
        jja((CConexaoNFSeBase*)c);
        BasicHttpBinding basicHttpBinding = new BasicHttpBinding();
        basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
        EndpointAddress remoteAddress = new EndpointAddress(sURL);
        selrovia.CachoeiroItapemirim_Hom_Pro.nfseClient nfseClient = new selrovia.CachoeiroItapemirim_Hom_Pro.nfseClient(basicHttpBinding, remoteAddress);
        selrovia.CachoeiroItapemirim_Hom_Pro.RecepcionarLoteRpsRequest recepcionarLoteRpsRequest = new selrovia.CachoeiroItapemirim_Hom_Pro.RecepcionarLoteRpsRequest();
        recepcionarLoteRpsRequest.RecepcionarLoteRps = new selrovia.CachoeiroItapemirim_Hom_Pro.RecepcionarLoteRps();
        selrovia.CachoeiroItapemirim_Hom_Pro.input input = new selrovia.CachoeiroItapemirim_Hom_Pro.input();
        input.nfseCabecMsg = text;
        input.nfseDadosMsg = sDadosMsg;
        recepcionarLoteRpsRequest.RecepcionarLoteRps.RecepcionarLoteRpsRequest = input;
        // The typed response is serialized back to XML under the root EnviarLoteRpsResposta.
        // CachoeiroItapemirimExtrairOutputXml then pulls out the outputXML content.
        selrovia.CachoeiroItapemirim_Hom_Pro.RecepcionarLoteRpsResponse1 recepcionarLoteRpsResponse = ((selrovia.CachoeiroItapemirim_Hom_Pro.nfse)nfseClient).RecepcionarLoteRps(recepcionarLoteRpsRequest);
        return CachoeiroItapemirimExtrairOutputXml(c, SerializarComRaiz((CConexaoNFSe*)c, recepcionarLoteRpsResponse, recepcionarLoteRpsResponse.GetType(), "EnviarLoteRpsResposta"));
    }

    /// <summary>
    /// Same client setup as CachoeiroItapemirimRecepcionarLoteRps, calling ConsultarLoteRps and
    /// serializing under ConsultarLoteRpsResposta.
    /// </summary>
    internal static unsafe string CachoeiroItapemirimConsultarLoteRps(CConexaoCachoeiroItapemirim* c, string sURL, string sDadosMsg)
    {
        string text = isn((CConexaoAbrasf200*)c);
        jja((CConexaoNFSeBase*)c);
        BasicHttpBinding basicHttpBinding = new BasicHttpBinding();
        basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
        EndpointAddress remoteAddress = new EndpointAddress(sURL);
        selrovia.CachoeiroItapemirim_Hom_Pro.nfseClient nfseClient = new selrovia.CachoeiroItapemirim_Hom_Pro.nfseClient(basicHttpBinding, remoteAddress);
        selrovia.CachoeiroItapemirim_Hom_Pro.ConsultarLoteRpsRequest consultarLoteRpsRequest = new selrovia.CachoeiroItapemirim_Hom_Pro.ConsultarLoteRpsRequest();
        consultarLoteRpsRequest.ConsultarLoteRps = new selrovia.CachoeiroItapemirim_Hom_Pro.ConsultarLoteRps();
        consultarLoteRpsRequest.ConsultarLoteRps.ConsultarLoteRpsRequest = new selrovia.CachoeiroItapemirim_Hom_Pro.input();
        selrovia.CachoeiroItapemirim_Hom_Pro.input input = new selrovia.CachoeiroItapemirim_Hom_Pro.input();
        input.nfseCabecMsg = text;
        input.nfseDadosMsg = sDadosMsg;
        consultarLoteRpsRequest.ConsultarLoteRps.ConsultarLoteRpsRequest = input;
        selrovia.CachoeiroItapemirim_Hom_Pro.ConsultarLoteRpsResponse1 consultarLoteRpsResponse = ((selrovia.CachoeiroItapemirim_Hom_Pro.nfse)nfseClient).ConsultarLoteRps(consultarLoteRpsRequest);
        return CachoeiroItapemirimExtrairOutputXml(c, SerializarComRaiz((CConexaoNFSe*)c, consultarLoteRpsResponse, consultarLoteRpsResponse.GetType(), "ConsultarLoteRpsResposta"));
    }

    /// <summary>
    /// Same client setup and extraction, calling CancelarNfse with CancelarNfseResposta as the
    /// serialization root.
    /// </summary>
    internal static unsafe string CachoeiroItapemirimCancelarNfse(CConexaoCachoeiroItapemirim* c, string sURL, string sDadosMsg)
    {
        string text = isn((CConexaoAbrasf200*)c);
        jja((CConexaoNFSeBase*)c);
        BasicHttpBinding basicHttpBinding = new BasicHttpBinding();
        basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
        EndpointAddress remoteAddress = new EndpointAddress(sURL);
        selrovia.CachoeiroItapemirim_Hom_Pro.nfseClient nfseClient = new selrovia.CachoeiroItapemirim_Hom_Pro.nfseClient(basicHttpBinding, remoteAddress);
        selrovia.CachoeiroItapemirim_Hom_Pro.CancelarNfseRequest cancelarNfseRequest = new selrovia.CachoeiroItapemirim_Hom_Pro.CancelarNfseRequest();
        cancelarNfseRequest.CancelarNfse = new selrovia.CachoeiroItapemirim_Hom_Pro.CancelarNfse();
        cancelarNfseRequest.CancelarNfse.CancelarNfseRequest = new selrovia.CachoeiroItapemirim_Hom_Pro.input();
        selrovia.CachoeiroItapemirim_Hom_Pro.input input = new selrovia.CachoeiroItapemirim_Hom_Pro.input();
        input.nfseCabecMsg = text;
        input.nfseDadosMsg = sDadosMsg;
        cancelarNfseRequest.CancelarNfse.CancelarNfseRequest = input;
        selrovia.CachoeiroItapemirim_Hom_Pro.CancelarNfseResponse1 cancelarNfseResponse = ((selrovia.CachoeiroItapemirim_Hom_Pro.nfse)nfseClient).CancelarNfse(cancelarNfseRequest);
        return CachoeiroItapemirimExtrairOutputXml(c, SerializarComRaiz((CConexaoNFSe*)c, cancelarNfseResponse, cancelarNfseResponse.GetType(), "CancelarNfseResposta"));
    }

    /// <summary>
    /// Same client setup and extraction, calling ConsultarNfsePorRps.
    /// </summary>
    internal static unsafe string CachoeiroItapemirimConsultarNfsePorRps(CConexaoCachoeiroItapemirim* c, string sURL, string sDadosMsg)
    {
        string text = isn((CConexaoAbrasf200*)c);
        jja((CConexaoNFSeBase*)c);
        BasicHttpBinding basicHttpBinding = new BasicHttpBinding();
        basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
        EndpointAddress remoteAddress = new EndpointAddress(sURL);
        selrovia.CachoeiroItapemirim_Hom_Pro.nfseClient nfseClient = new selrovia.CachoeiroItapemirim_Hom_Pro.nfseClient(basicHttpBinding, remoteAddress);
        selrovia.CachoeiroItapemirim_Hom_Pro.ConsultarNfsePorRpsRequest consultarNfsePorRpsRequest = new selrovia.CachoeiroItapemirim_Hom_Pro.ConsultarNfsePorRpsRequest();
        consultarNfsePorRpsRequest.ConsultarNfsePorRps = new selrovia.CachoeiroItapemirim_Hom_Pro.ConsultarNfsePorRps();
        consultarNfsePorRpsRequest.ConsultarNfsePorRps.ConsultarNfsePorRpsRequest = new selrovia.CachoeiroItapemirim_Hom_Pro.input();
        selrovia.CachoeiroItapemirim_Hom_Pro.input input = new selrovia.CachoeiroItapemirim_Hom_Pro.input();
        input.nfseCabecMsg = text;
        input.nfseDadosMsg = sDadosMsg;
        consultarNfsePorRpsRequest.ConsultarNfsePorRps.ConsultarNfsePorRpsRequest = input;
        selrovia.CachoeiroItapemirim_Hom_Pro.ConsultarNfsePorRpsResponse1 consultarNfsePorRpsResponse = ((selrovia.CachoeiroItapemirim_Hom_Pro.nfse)nfseClient).ConsultarNfsePorRps(consultarNfsePorRpsRequest);
        return CachoeiroItapemirimExtrairOutputXml(c, SerializarComRaiz((CConexaoNFSe*)c, consultarNfsePorRpsResponse, consultarNfsePorRpsResponse.GetType(), "ConsultarNfsPorRpsResposta"));
    }

    /// <summary>
    /// Relative path from the declaration element down to IdentificacaoRps.
    /// </summary>
    internal static unsafe string CamacariGetCaminhoIdentificacaoRps(CConexaoCamacari* c)
    {
        return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
    }

    internal static unsafe string CamacariGetTagDataHora(CConexaoCamacari* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// Camacari uses an Id format with no underscore: sNumLote "42" gives Id="IdLote42".
    /// </summary>
    internal static unsafe void CamacariSetAtributosLote(CConexaoCamacari* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("IdLote{0}", sNumLote));
            eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// No attributes are set on the header element for this city.
    /// </summary>
    internal static unsafe void CamacariSetAtributosCabecalho(CConexaoCamacari* c, XmlElement eCabec)
    {
    }

    /// <summary>
    /// The header comes from isn, and nfo at offset 1392 picks the proxy class: 2 selects
    /// Camacari_Hom1 and any other value selects Camacari_Pro1. jiz receives the proxy and sURL
    /// before the call, and the service's string reply is returned as is.
    /// </summary>
    internal static unsafe string CamacariRecepcionarLoteRps(CConexaoCamacari* c, string sURL, string sDadosMsg)
    {
        string sCabecMsg = isn((CConexaoAbrasf200*)c);
        checked
        {
            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
            {
                selrovia.Camacari_Hom1.NfseWSService nfseWSService = new selrovia.Camacari_Hom1.NfseWSService();
                jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
                return nfseWSService.RecepcionarLoteRps(sCabecMsg, sDadosMsg);
            }
            selrovia.Camacari_Pro1.NfseWSService nfseWSService2 = new selrovia.Camacari_Pro1.NfseWSService();
            jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
            return nfseWSService2.RecepcionarLoteRps(sCabecMsg, sDadosMsg);
        }
    }

    /// <summary>
    /// Same proxy selection as CamacariRecepcionarLoteRps, calling ConsultarLoteRps.
    /// </summary>
    internal static unsafe string CamacariConsultarLoteRps(CConexaoCamacari* c, string sURL, string sDadosMsg)
    {
        string sCabecMsg = isn((CConexaoAbrasf200*)c);
        checked
        {
            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
            {
                selrovia.Camacari_Hom1.NfseWSService nfseWSService = new selrovia.Camacari_Hom1.NfseWSService();
                jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
                return nfseWSService.ConsultarLoteRps(sCabecMsg, sDadosMsg);
            }
            selrovia.Camacari_Pro1.NfseWSService nfseWSService2 = new selrovia.Camacari_Pro1.NfseWSService();
            jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
            return nfseWSService2.ConsultarLoteRps(sCabecMsg, sDadosMsg);
        }
    }

    /// <summary>
    /// Same proxy selection, calling CancelarNfse.
    /// </summary>
    internal static unsafe string CamacariCancelarNfse(CConexaoCamacari* c, string sURL, string sDadosMsg)
    {
        string sCabecMsg = isn((CConexaoAbrasf200*)c);
        checked
        {
            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
            {
                selrovia.Camacari_Hom1.NfseWSService nfseWSService = new selrovia.Camacari_Hom1.NfseWSService();
                jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
                return nfseWSService.CancelarNfse(sCabecMsg, sDadosMsg);
            }
            selrovia.Camacari_Pro1.NfseWSService nfseWSService2 = new selrovia.Camacari_Pro1.NfseWSService();
            jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
            return nfseWSService2.CancelarNfse(sCabecMsg, sDadosMsg);
        }
    }

    /// <summary>
    /// Same proxy selection, calling ConsultarNfsePorRps.
    /// </summary>
    internal static unsafe string CamacariConsultarNfsePorRps(CConexaoCamacari* c, string sURL, string sDadosMsg)
    {
        string sCabecMsg = isn((CConexaoAbrasf200*)c);
        checked
        {
            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
            {
                selrovia.Camacari_Hom1.NfseWSService nfseWSService = new selrovia.Camacari_Hom1.NfseWSService();
                jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
                return nfseWSService.ConsultarNfsePorRps(sCabecMsg, sDadosMsg);
            }
            selrovia.Camacari_Pro1.NfseWSService nfseWSService2 = new selrovia.Camacari_Pro1.NfseWSService();
            jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
            return nfseWSService2.ConsultarNfsePorRps(sCabecMsg, sDadosMsg);
        }
    }

    /// <summary>
    /// Connection preparation for Canela is handed entirely to ism.
    /// </summary>
    internal static unsafe void CanelaPrepararConexao(CConexaoCanela* c)
    {
        ism((CConexaoAbrasf200*)c);
    }

    internal static unsafe string CanelaGetTagDataHora(CConexaoCanela* c)
    {
        return "DataHora";
    }

    internal static unsafe void CanelaSetAtributosCabecalho(CConexaoCanela* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
            eCabec.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Strips the ns2: and ns3: prefixes by plain text replacement, which also changes any text
    /// content containing them. It then returns the inner text of the first element named return.
    /// If there is none, the XmlNodeList indexer yields null and reading InnerText throws
    /// NullReferenceException.
    /// </summary>
    internal static unsafe string CanelaExtrairRetorno(CConexaoCanela* c, string sDadosMsg)
    {
        sDadosMsg = sDadosMsg.Replace("ns2:", "");
        sDadosMsg = sDadosMsg.Replace("ns3:", "");
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(sDadosMsg);
        return xmlDocument.GetElementsByTagName("return")[0].InnerText;
    }

    /// <summary>
    /// eLote is dereferenced without a check, so it must not be null here. The Id format is Lote_
    /// followed by the number.
    /// </summary>
    internal static unsafe void CanelaSetAtributosLote(CConexaoCanela* c, XmlElement eLote, string sNumLote)
    {
        eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
        eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
    }

    /// <summary>
    /// Canela operations share one flow. hld wraps the message with a type code (0 here), and
    /// WebPostAction.Post sends it with an empty SOAP action. CanelaExtrairRetorno unwraps the
    /// return element, and CanelaIncluirUrlConsulta adds a URLConsulta when a CompNfse is present.
    /// </summary>
    internal static unsafe string CanelaRecepcionarLoteRps(CConexaoCanela* c, string sURL, string sDadosMsg)
    {
        string text;
        string result;
        try
        {
            sDadosMsg = hld(c, sDadosMsg, 0);
            text = string.Empty;
            text = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            text = CanelaExtrairRetorno(c, text);
            text = CanelaIncluirUrlConsulta(c, text, false);
            result = text;
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return result;
    }

    /// <summary>
    /// Turns a query by RPS into a query by an NFS-e range covering a single number. With Numero
    /// 15, the root, renamed to ConsultarNfseFaixaEnvio, gains
    /// &lt;Faixa&gt;&lt;NumeroNfseInicial&gt;15&lt;/NumeroNfseInicial&gt;&lt;NumeroNfseFinal&gt;15&lt;/NumeroNfseFinal&gt;&lt;/Faixa&gt;&lt;Pagina&gt;1&lt;/Pagina&gt;,
    /// and its original first child is removed.
    /// </summary>
    internal static unsafe string CanelaConverterConsultaPorFaixa(CConexaoCanela* c, string sDadosMsg)
    {
        // Plain text replacement renames both the opening and closing root tags, so the document
        // stays well formed before parsing.
        sDadosMsg = sDadosMsg.Replace("ConsultarNfseRpsEnvio", "ConsultarNfseFaixaEnvio");
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(sDadosMsg);
        XmlNode xmlNode = jjb((CConexaoNFSeBase*)c, "ConsultarNfseFaixaEnvio", xmlDocument, 0, "", true);
        // The range bounds are both taken from the first Numero element that jjb returns.
        XmlNode xmlNode2 = jjb((CConexaoNFSeBase*)c, "Numero", xmlDocument, 0, "", true);
        XmlElement xmlElement = xmlDocument.CreateElement("Faixa", hdx((CConexaoNFSeBase*)c));
        XmlElement xmlElement2 = xmlDocument.CreateElement("NumeroNfseInicial", hdx((CConexaoNFSeBase*)c));
        XmlElement xmlElement3 = xmlDocument.CreateElement("NumeroNfseFinal", hdx((CConexaoNFSeBase*)c));
        xmlElement2.AppendChild(xmlDocument.CreateTextNode(xmlNode2.InnerText));
        xmlElement3.AppendChild(xmlDocument.CreateTextNode(xmlNode2.InnerText));
        xmlElement.AppendChild(xmlElement2);
        xmlElement.AppendChild(xmlElement3);
        xmlNode.AppendChild(xmlElement);
        XmlElement xmlElement4 = xmlDocument.CreateElement("Pagina", hdx((CConexaoNFSeBase*)c));
        xmlElement4.AppendChild(xmlDocument.CreateTextNode("1"));
        xmlNode.AppendChild(xmlElement4);
        // The new children are appended before this removal, so FirstChild still refers to the
        // root's original first child. Only if the root had no children beforehand would Faixa be
        // removed instead.
        xmlNode.RemoveChild(xmlNode.FirstChild);
        return xmlDocument.InnerXml;
    }

    /// <summary>
    /// Right-aligns a number into the ten zeros that start the declaration Id. For a substitution
    /// the number comes from ngg at offset 6292; otherwise it comes from the NumeroLote element
    /// found by jjb.
    /// </summary>
    internal static unsafe string CanelaAjustarIdDeclaracao(CConexaoCanela* c, string sDadosMsg, [MarshalAs(UnmanagedType.U1)] bool bSubstituicao)
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(sDadosMsg);
        string sNumero;
        if (bSubstituicao)
        {
            // new string(sbyte*) copies the null-terminated native bytes and decodes them with the
            // system default ANSI code page.
            sNumero = new string(Module1.ngg((ATL.cg*)((byte*)c + 6292)));
        }
        else
        {
            sNumero = jjb((CConexaoNFSeBase*)c, "NumeroLote", xmlDocument, 0, "", true).InnerXml;
        }
        string str = sNumero;
        string text = "<InfDeclaracaoPrestacaoServico Id=\"0000000000";
        // With "123", the number is inserted three places before the end of the 45-character
        // prefix, then the string is cut back to 45 characters, turning Id="0000000000 into
        // Id="0000000123. A number longer than 45 characters gives a negative index, and Insert
        // throws ArgumentOutOfRangeException.
        string text2 = text.Insert(checked(text.Length - str.Length), str).Substring(0, text.Length);
        // Every occurrence of the zero-filled prefix in the message is rewritten. A message whose
        // Id does not start with ten zeros is returned unchanged.
        return sDadosMsg.Replace(text, text2);
    }

    /// <summary>
    /// Preparing a Canela NFS-e query is exactly the range conversion above.
    /// </summary>
    internal static unsafe string CanelaPrepararConsultaNfse(CConexaoCanela* c, string sDadosMsg)
    {
        return CanelaConverterConsultaPorFaixa(c, sDadosMsg);
    }

    /// <summary>
    /// Cancellation uses type code 4 and does not add a URLConsulta.
    /// </summary>
    internal static unsafe string CanelaCancelarNfse(CConexaoCanela* c, string sURL, string sDadosMsg)
    {
        string text;
        string result;
        try
        {
            sDadosMsg = hld(c, sDadosMsg, 4);
            text = string.Empty;
            text = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            text = CanelaExtrairRetorno(c, text);
            result = text;
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return result;
    }

    /// <summary>
    /// Substitution uses type code 7 and passes true, so CanelaIncluirUrlConsulta also looks up the
    /// Nfse element at index 1.
    /// </summary>
    internal static unsafe string CanelaSubstituirNfse(CConexaoCanela* c, string sURL, string sDadosMsg)
    {
        string text;
        string result;
        try
        {
            sDadosMsg = hld(c, sDadosMsg, 7);
            text = string.Empty;
            text = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            text = CanelaExtrairRetorno(c, text);
            text = CanelaIncluirUrlConsulta(c, text, true);
            result = text;
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return result;
    }

    /// <summary>
    /// Query by RPS uses type code 2 and adds the URL the same way as a lot submission.
    /// </summary>
    internal static unsafe string CanelaConsultarNfsePorRps(CConexaoCanela* c, string sURL, string sDadosMsg)
    {
        string text;
        string result;
        try
        {
            sDadosMsg = hld(c, sDadosMsg, 2);
            text = string.Empty;
            text = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            text = CanelaExtrairRetorno(c, text);
            text = CanelaIncluirUrlConsulta(c, text, false);
            result = text;
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return result;
    }

    /// <summary>
    /// Only replies in which jjc finds CompNfse are changed; others are returned as given. The URL
    /// is built from CodigoVerificacao, Numero and Cpf, falling back to Cnpj. For example, Cnpj
    /// 123, number 45 and code ABC give qrCode.xhtml?CnpjCpf=123&amp;NrNfse=45&amp;CodVerif=ABC.
    /// </summary>
    internal static unsafe string CanelaIncluirUrlConsulta(CConexaoCanela* c, string sDadosMsg, [MarshalAs(UnmanagedType.U1)] bool bEhSubstituicao)
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(sDadosMsg);
        if (jjc((CConexaoNFSeBase*)c, "CompNfse", xmlDocument, 0, "") != null)
        {
            XmlNode xmlNode = jjb((CConexaoNFSeBase*)c, "Nfse", xmlDocument, 0, "", true);
            XmlNode xmlNode2 = null;
            if (bEhSubstituicao)
            {
                xmlNode2 = jjb((CConexaoNFSeBase*)c, "Nfse", xmlDocument, 1, "", true);
            }
            // URLConsulta is created with no namespace. Under a parent with a default namespace,
            // XmlDocument serializes it with xmlns="", which the final Replace strips.
            XmlElement xmlElement = xmlDocument.CreateElement("URLConsulta");
            string empty = string.Empty;
            XmlNode xmlNode3 = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", xmlDocument, 0, "", true);
            XmlNode xmlNode4 = jjb((CConexaoNFSeBase*)c, "Numero", xmlDocument, 0, "", true);
            // Cpf is looked up with jjc, and a null result triggers the Cnpj lookup through jjb.
            XmlNode xmlNode5 = jjc((CConexaoNFSeBase*)c, "Cpf", xmlDocument, 0, "");
            if (xmlNode5 == null)
            {
                xmlNode5 = jjb((CConexaoNFSeBase*)c, "Cnpj", xmlDocument, 0, "", true);
            }
            empty = string.Format("https://www.nfse.canela.rs.gov.br:8181/sys552/qrCode.xhtml?CnpjCpf={0}&NrNfse={1}&CodVerif={2}", xmlNode5.InnerText, xmlNode4.InnerText, xmlNode3.InnerText);
            xmlElement.InnerText = empty;
            xmlNode.AppendChild(xmlElement);
            if (bEhSubstituicao)
            {
                xmlNode2.AppendChild(xmlElement);
            }
            return xmlDocument.OuterXml.Replace("xmlns=\"\"", "");
        }
        return sDadosMsg;
    }

    /// <summary>
    /// Reads the URLConsulta text that CanelaIncluirUrlConsulta placed into the reply.
    /// </summary>
    internal static unsafe string CanelaGetUrlConsulta(CConexaoCanela* c, XmlDocument doc)
    {
        return jjb((CConexaoNFSeBase*)c, "URLConsulta", doc, 0, "", true).InnerText;
    }

    /// <summary>
    /// The native uint is cast to int before the enum cast. In this unchecked context, values above
    /// int.MaxValue wrap to negative numbers.
    /// </summary>
    internal static unsafe CCodigoMunicipioIBGE.CodigoMunicipioIBGE NFSeBaseGetCodigoMunicipio(CConexaoNFSeBase* c)
    {
        return (CCodigoMunicipioIBGE.CodigoMunicipioIBGE)(int)Module1.ngf((CWKDadosDF_RaizNFSeLeOut*)((byte*)c + 392));
    }

    /// <summary>
    /// No attributes are set on the header element at this level.
    /// </summary>
    internal static unsafe void Abrasf200SetAtributosCabecalho(CConexaoAbrasf200* c, XmlElement eCabec)
    {
    }

    /// <summary>
    /// Cariacica operations share one flow. hmf wraps the message with a type code, and the post
    /// uses an Abrasf23 SOAP action URI. hmg processes the reply with the same code, and hmh runs
    /// last with a substitution flag. Lot submission is the only call that passes true as the sixth
    /// Post argument.
    /// </summary>
    internal static unsafe string CariacicaRecepcionarLoteRps(CConexaoCariacica* c, string sURL, string sDadosMsg)
    {
        string text = string.Empty;
        try
        {
            sDadosMsg = hmf(c, sDadosMsg, 0);
            text = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Abrasf23/recepcionarLoteRpsRequest", sDadosMsg, (CConexaoNFSeBase*)c, true, true, false);
            text = hmg(c, text, 0);
            text = hmh(c, text, false);
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return text;
    }

    /// <summary>
    /// Query by lot uses type code 1 for both hmf and hmg, and false for hmh.
    /// </summary>
    internal static unsafe string CariacicaConsultarLoteRps(CConexaoCariacica* c, string sURL, string sDadosMsg)
    {
        string text = string.Empty;
        try
        {
            sDadosMsg = hmf(c, sDadosMsg, 1);
            text = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Abrasf23/consultarLoteRpsRequest", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            text = hmg(c, text, 1);
            text = hmh(c, text, false);
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return text;
    }

    /// <summary>
    /// Query by RPS uses type code 2 and the same reply processing as the lot query.
    /// </summary>
    internal static unsafe string CariacicaConsultarNfsePorRps(CConexaoCariacica* c, string sURL, string sDadosMsg)
    {
        string text = string.Empty;
        try
        {
            sDadosMsg = hmf(c, sDadosMsg, 2);
            text = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Abrasf23/consultarNfsePorRpsRequest", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            text = hmg(c, text, 2);
            text = hmh(c, text, false);
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return text;
    }

    /// <summary>
    /// Cancellation uses type code 4 and stops after hmg; hmh is not applied.
    /// </summary>
    internal static unsafe string CariacicaCancelarNfse(CConexaoCariacica* c, string sURL, string sDadosMsg)
    {
        string text = string.Empty;
        try
        {
            sDadosMsg = hmf(c, sDadosMsg, 4);
            text = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Abrasf23/cancelarNfseRequest", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            text = hmg(c, text, 4);
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return text;
    }

    /// <summary>
    /// Substitution uses type code 7 and is the only operation that passes true to hmh.
    /// </summary>
    internal static unsafe string CariacicaSubstituirNfse(CConexaoCariacica* c, string sURL, string sDadosMsg)
    {
        string text = string.Empty;
        try
        {
            sDadosMsg = hmf(c, sDadosMsg, 7);
            text = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Abrasf23/substituirNfseRequest", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            text = hmg(c, text, 7);
            text = hmh(c, text, true);
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return text;
    }

    internal static unsafe string CariacicaGetTagDataHora(CConexaoCariacica* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// Same Lote_ Id format as CachoeiraDoSul: "7" gives Id="Lote_7". A null element is skipped.
    /// </summary>
    internal static unsafe void CariacicaSetAtributosLote(CConexaoCariacica* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }
}
