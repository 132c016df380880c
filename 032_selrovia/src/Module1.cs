/*
 * Holds connection-specific hooks for an NFS-e web-service client. Each static method takes a
 * pointer to a connection structure and does one of these jobs: returns a fixed value, sets
 * namespace, Id or versao attributes on an XML element, builds a viewing URL from fields of a
 * returned document, reshapes a message, or sends a message through a generated SOAP proxy.
 * Sending methods create a proxy and hand it with the URL to jiz before invoking it. They choose
 * between two proxy classes, or between calling and returning an empty string, by comparing nfo's
 * result for the block at byte offset 1392 of the connection with 2, the test hdw wraps. Many
 * hooks return their input unchanged or throw CNFSAUTOException for a service the connection does
 * not offer.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

internal partial class Module1
{
    /// <summary>
    /// nfo is given the block at byte offset 1392 of a connection. hdw, hdb, hdc, hde, hdf and the
    /// Araguaina and BalnearioCamboriu senders all compare its result with 2 to pick their branch.
    /// </summary>
    [DllImport("", EntryPoint="", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte nfo(CWKDadosDF_MestreNFSe* dados);
    /// <summary>
    /// nfp turns a field of a connection into a char pointer. hfz and hga wrap that pointer in new
    /// string(sbyte*), which reads up to the first zero byte.
    /// </summary>
    [DllImport("", EntryPoint="", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* nfp(ATL.cg* texto);
    [DllImport("", EntryPoint="", CallingConvention=CallingConvention.ThisCall, SetLastError=true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWKDadosDF_NFeTicketEmissao* org(CWKDadosDF_NFeTicketEmissao* ticket, long* valor);
    /// <summary>
    /// Identity hook: the message comes back unchanged and sCabecalhoMsg is not written.
    /// </summary>
    internal static unsafe string hcs(CConexaoAbrasf* c, string sMensagemXml, int iEnum, string* sCabecalhoMsg)
    {
        return sMensagemXml;
    }

    internal static unsafe string hcw(CConexaoAmericana* c)
    {
        return "DataHoraCancelamento";
    }

    /// <summary>
    /// Unlike hep and hfw, this has no null check, so the caller must pass a non-null header
    /// element. xmlns takes the value that hdx returns for this connection.
    /// </summary>
    internal static unsafe void hcx(CConexaoAmericana* c, XmlElement eCabec)
    {
        eCabec.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
        eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
    }

    /// <summary>
    /// The Id is the batch number with a fixed prefix; for sNumLote "15" the attribute becomes
    /// Id="Lote_15". A null element is skipped silently.
    /// </summary>
    internal static unsafe void hcy(CConexaoAmericana* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", $"Lote_{sNumLote}");
        }
    }

    /// <summary>
    /// Builds a viewing URL from three query values taken from docXML through jjb. These are the
    /// provider's municipal registration, the invoice number and the verification code. Dashes are
    /// removed from the code, so "AB-12-CD" becomes "AB12CD" in the cod parameter.
    /// </summary>
    internal static unsafe string hcz(CConexaoAmericana* c, XmlDocument docXML)
    {
        string text = jjb((CConexaoNFSeBase*)c, "InscricaoMunicipal", docXML, 0, "IdentificacaoPrestador", true).InnerText;
        string innerText = jjb((CConexaoNFSeBase*)c, "Numero", docXML, 0, "InfNfse", true).InnerText;
        string text2 = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", docXML, 0, "InfNfse", true).InnerText.Replace("-", "");
        return $"https://nfse.americana.sp.gov.br/nfse.aspx?ccm={text}&nf={innerText}&cod={text2}";
    }

    internal static unsafe void hda(CConexaoAmericana* c, XmlElement envioLote)
    {
        if (envioLote != null)
        {
            envioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Sends the batch only when nfo's result is not 2. When it is 2, no request is made and the
    /// empty string is returned.
    /// </summary>
    internal static unsafe string hdb(CConexaoAmericana* c, string sURL, string sDadosMsg)
    {
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) != 2)
        {
            selrovia.Americana_Pro.Nfse obj = new selrovia.Americana_Pro.Nfse();
            jiz((CConexaoNFSeBase*)c, obj, sURL);
            return obj.RecepcionarLoteRps(sDadosMsg);
        }
        return "";
    }

    /// <summary>
    /// The nfo/hdw test is inverted relative to the Araguaina senders: when hdw is true the query
    /// is skipped and "" is returned.
    /// </summary>
    internal static unsafe string hdc(CConexaoAmericana* c, string sURL, string sDadosMsg)
    {
        string result;
        try
        {
            if (!hdw((CConexaoNFSeBase*)c))
            {
                selrovia.Americana_Pro.Nfse obj = new selrovia.Americana_Pro.Nfse();
                jiz((CConexaoNFSeBase*)c, obj, sURL);
                result = obj.ConsultarLoteRps(sDadosMsg);
                return result;
            }
            return "";
        }
        catch (Exception ex)
        {
            // A fault whose message contains the not-yet-processed text is treated as an empty
            // reply, so callers can poll again. Any other exception is rethrown with throw;, which
            // keeps its stack.
            if (!ex.Message.ToString().Contains("Lote de RPS ainda não processado:"))
            {
                throw;
            }
            result = "";
            return result;
        }
    }

    /// <summary>
    /// Cancellation follows the same rule as hdb: the call is made only when nfo's result differs
    /// from 2, otherwise "".
    /// </summary>
    internal static unsafe string hde(CConexaoAmericana* c, string sURL, string sDadosMsg)
    {
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) != 2)
        {
            selrovia.Americana_Pro.Nfse obj = new selrovia.Americana_Pro.Nfse();
            jiz((CConexaoNFSeBase*)c, obj, sURL);
            return obj.CancelarNfse(sDadosMsg);
        }
        return "";
    }

    /// <summary>
    /// Same rule as hdb and hde, for the query of an invoice by RPS.
    /// </summary>
    internal static unsafe string hdf(CConexaoAmericana* c, string sURL, string sDadosMsg)
    {
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) != 2)
        {
            selrovia.Americana_Pro.Nfse obj = new selrovia.Americana_Pro.Nfse();
            jiz((CConexaoNFSeBase*)c, obj, sURL);
            return obj.ConsultarNfsePorRps(sDadosMsg);
        }
        return "";
    }

    internal static unsafe string hdi(CConexaoNFSe* c, string sMensagemXML)
    {
        return sMensagemXML;
    }

    /// <summary>
    /// Always throws, so callers reaching this hook for a service the city hall lacks get
    /// CNFSAUTOException instead of a reply.
    /// </summary>
    internal static unsafe string hdj(CConexaoNFSeBase* c, string sURL, string sDadosMsg)
    {
        throw new CNFSAUTOException("Não existe esse serviço para esta prefeitura.");
    }

    internal static unsafe string hdk(CConexaoNFSeBase* c, string sURL, string sDadosMsg)
    {
        throw new CNFSAUTOException("Não existe esse serviço para esta prefeitura.");
    }

    /// <summary>
    /// hdl through hdq pass the response through unchanged, and hdr through hdv do the same with
    /// the outgoing message.
    /// </summary>
    internal static unsafe string hdl(CConexaoNFSeBase* c, string sRespostaMsg)
    {
        return sRespostaMsg;
    }

    internal static unsafe string hdm(CConexaoNFSeBase* c, string sRespostaMsg)
    {
        return sRespostaMsg;
    }

    internal static unsafe string hdn(CConexaoNFSeBase* c, string sRespostaMsg)
    {
        return sRespostaMsg;
    }

    internal static unsafe string hdo(CConexaoNFSeBase* c, string sRespostaMsg)
    {
        return sRespostaMsg;
    }

    internal static unsafe string hdp(CConexaoNFSeBase* c, string sRespostaMsg)
    {
        return sRespostaMsg;
    }

    internal static unsafe string hdq(CConexaoNFSeBase* c, string sRespostaMsg)
    {
        return sRespostaMsg;
    }

    internal static unsafe string hdr(CConexaoNFSeBase* c, string sDadosMsg)
    {
        return sDadosMsg;
    }

    internal static unsafe string hds(CConexaoNFSeBase* c, string sDadosMsg)
    {
        return sDadosMsg;
    }

    internal static unsafe string hdt(CConexaoNFSeBase* c, string sDadosMsg)
    {
        return sDadosMsg;
    }

    internal static unsafe string hdu(CConexaoNFSeBase* c, string sDadosMsg)
    {
        return sDadosMsg;
    }

    internal static unsafe string hdv(CConexaoNFSeBase* c, string sDadosMsg)
    {
        return sDadosMsg;
    }

    /// <summary>
    /// The U1 marshalling attribute makes the bool one byte wide when it crosses the
    /// managed/unmanaged boundary.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hdw(CConexaoNFSeBase* c)
    {
        return (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2) ? true : false;
    }

    /// <summary>
    /// Returns a fresh Anapolis_Pro proxy. hec through heg cast their Service argument back to this
    /// class, so they must receive an object created here or of the same type.
    /// </summary>
    internal static unsafe SoapHttpClientProtocol heb(CConexaoAnapolis* c)
    {
        return new selrovia.Anapolis_Pro.Servicos();
    }

    /// <summary>
    /// A Service of another type makes the cast throw InvalidCastException before any request is
    /// sent.
    /// </summary>
    internal static unsafe string hec(CConexaoAnapolis* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
        return ((selrovia.Anapolis_Pro.Servicos)Service).RecepcionarLoteRps(sMensagemEnvio);
    }

    internal static unsafe string hed(CConexaoAnapolis* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
        return ((selrovia.Anapolis_Pro.Servicos)Service).ConsultarLoteRps(sMensagemEnvio);
    }

    internal static unsafe string hee(CConexaoAnapolis* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
        return ((selrovia.Anapolis_Pro.Servicos)Service).ConsultaNFSePorRPS(sMensagemEnvio);
    }

    internal static unsafe string hef(CConexaoAnapolis* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
        return ((selrovia.Anapolis_Pro.Servicos)Service).CancelarNfse(sMensagemEnvio);
    }

    internal static unsafe string heg(CConexaoAnapolis* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
        return ((selrovia.Anapolis_Pro.Servicos)Service).ConsultarUrlVisualizacaoNfse(sMensagemEnvio);
    }

    /// <summary>
    /// Returns a relative element path rather than a single name. hek returns an empty array, not
    /// null, so callers can iterate it without a check.
    /// </summary>
    internal static unsafe string hej(CConexaoAbrasf200* c)
    {
        return "Rps/IdentificacaoRps";
    }

    internal static unsafe string[] hek(CConexaoAbrasf200* c)
    {
        return new string[0];
    }

    internal static unsafe string heo(CConexaoAraguaina* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// Sets the default namespace from hdx and the versao attribute from hfc. A null element leaves
    /// nothing changed.
    /// </summary>
    internal static unsafe void hep(CConexaoAraguaina* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
            eCabec.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Builds a viewing URL as three path segments: the provider's CpfCnpj, the CodigoVerificacao,
    /// and Numero with its dashes removed, taken in that order from docXML through jjb.
    /// </summary>
    internal static unsafe string heq(CConexaoAraguaina* c, XmlDocument docXML)
    {
        string text = jjb((CConexaoNFSeBase*)c, "CpfCnpj", docXML, 0, "Prestador", true).InnerText;
        string innerText = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", docXML, 0, "InfNfse", true).InnerText;
        string text2 = jjb((CConexaoNFSeBase*)c, "Numero", docXML, 0, "InfNfse", true).InnerText.Replace("-", "");
        return $"https://araguainato.webiss.com.br/externo/nfse/visualizar/{text}/{innerText}/{text2}";
    }

    /// <summary>
    /// Unlike hcy, the batch element here also gets versao from hfc, alongside
    /// Id="Lote_&lt;number&gt;".
    /// </summary>
    internal static unsafe void her(CConexaoAraguaina* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", $"Lote_{sNumLote}");
            eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Declares the xsi and xsd prefixes and sets the default namespace from hdx on the envelope
    /// element.
    /// </summary>
    internal static unsafe void hes(CConexaoAraguaina* c, XmlElement envioLote)
    {
        if (envioLote != null)
        {
            envioLote.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            envioLote.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            envioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    internal static unsafe string heu(CConexaoAraguaina* c, string sDadosMsg)
    {
        return sDadosMsg;
    }

    /// <summary>
    /// isn is called before the branch, and its result goes as the first argument of every request.
    /// When nfo returns 2 the Araguaina_Hom proxy is used, otherwise the Araguaina_Pro proxy, each
    /// configured by jiz with the same URL.
    /// </summary>
    internal static unsafe string hev(CConexaoAraguaina* c, string sURL, string sDadosMsg)
    {
        string chaveacesso = isn((CConexaoAbrasf200*)c);
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
        {
            selrovia.Araguaina_Hom.NfseWSService obj = new selrovia.Araguaina_Hom.NfseWSService();
            jiz((CConexaoNFSeBase*)c, obj, sURL);
            return obj.RecepcionarLoteRpsSincrono(chaveacesso, sDadosMsg);
        }
        selrovia.Araguaina_Pro.NfseWSService obj2 = new selrovia.Araguaina_Pro.NfseWSService();
        jiz((CConexaoNFSeBase*)c, obj2, sURL);
        return obj2.RecepcionarLoteRpsSincrono(chaveacesso, sDadosMsg);
    }

    /// <summary>
    /// isn is called inside the try, so a failure there is also checked against the
    /// not-yet-processed message before being rethrown.
    /// </summary>
    internal static unsafe string hew(CConexaoAraguaina* c, string sURL, string sDadosMsg)
    {
        try
        {
            string chaveacesso = isn((CConexaoAbrasf200*)c);
            if (hdw((CConexaoNFSeBase*)c))
            {
                selrovia.Araguaina_Hom.NfseWSService obj = new selrovia.Araguaina_Hom.NfseWSService();
                jiz((CConexaoNFSeBase*)c, obj, sURL);
                return obj.ConsultarLoteRps(chaveacesso, sDadosMsg);
            }
            selrovia.Araguaina_Pro.NfseWSService obj2 = new selrovia.Araguaina_Pro.NfseWSService();
            jiz((CConexaoNFSeBase*)c, obj2, sURL);
            return obj2.ConsultarLoteRps(chaveacesso, sDadosMsg);
        }
        catch (Exception ex)
        {
            // Only this message text is swallowed, as "", so an unprocessed batch reads as an
            // empty reply. Other errors propagate unchanged.
            if (!ex.Message.ToString().Contains("Lote de RPS ainda não processado:"))
            {
                throw;
            }
            return "";
        }
    }

    /// <summary>
    /// Same proxy choice as hev, here for cancellation with the key from isn.
    /// </summary>
    internal static unsafe string hey(CConexaoAraguaina* c, string sURL, string sDadosMsg)
    {
        string chaveacesso = isn((CConexaoAbrasf200*)c);
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
        {
            selrovia.Araguaina_Hom.NfseWSService obj = new selrovia.Araguaina_Hom.NfseWSService();
            jiz((CConexaoNFSeBase*)c, obj, sURL);
            return obj.CancelarNfse(chaveacesso, sDadosMsg);
        }
        selrovia.Araguaina_Pro.NfseWSService obj2 = new selrovia.Araguaina_Pro.NfseWSService();
        jiz((CConexaoNFSeBase*)c, obj2, sURL);
        return obj2.CancelarNfse(chaveacesso, sDadosMsg);
    }

    /// <summary>
    /// Same proxy choice as hev, here for the query of an invoice by RPS.
    /// </summary>
    internal static unsafe string hez(CConexaoAraguaina* c, string sURL, string sDadosMsg)
    {
        string chaveacesso = isn((CConexaoAbrasf200*)c);
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
        {
            selrovia.Araguaina_Hom.NfseWSService obj = new selrovia.Araguaina_Hom.NfseWSService();
            jiz((CConexaoNFSeBase*)c, obj, sURL);
            return obj.ConsultarNfsePorRps(chaveacesso, sDadosMsg);
        }
        selrovia.Araguaina_Pro.NfseWSService obj2 = new selrovia.Araguaina_Pro.NfseWSService();
        jiz((CConexaoNFSeBase*)c, obj2, sURL);
        return obj2.ConsultarNfsePorRps(chaveacesso, sDadosMsg);
    }

    internal static unsafe string hfd(CConexaoEsiatBase* c)
    {
        return "Rps/IdentificacaoRps";
    }

    internal static unsafe string[] hfe(CConexaoEsiatBase* c)
    {
        return new string[0];
    }

    /// <summary>
    /// Unlike hfk, the raw reply is passed through htw before being returned. No branch on nfo is
    /// made; the same proxy class serves every call.
    /// </summary>
    internal static unsafe string hfi(CConexaoAraxa* c, string sURL, string sDadosMsg)
    {
        string s = null;
        try
        {
            selrovia.Esiat_Hom_Pro1.eSiat obj = new selrovia.Esiat_Hom_Pro1.eSiat();
            jiz((CConexaoNFSeBase*)c, obj, sURL);
            s = obj.RecepcionarLoteRps(sDadosMsg);
            return htw((CConexaoEsiatBase*)c, s);
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Returns the service reply as received, without the htw step that hfi applies.
    /// </summary>
    internal static unsafe string hfk(CConexaoAraxa* c, string sURL, string sDadosMsg)
    {
        string s = null;
        try
        {
            selrovia.Esiat_Hom_Pro1.eSiat obj = new selrovia.Esiat_Hom_Pro1.eSiat();
            jiz((CConexaoNFSeBase*)c, obj, sURL);
            s = obj.RecepcionarLoteNotasCanceladas(sDadosMsg);
            return s;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Rebuilds a cancellation query from any direct child of the input root that is named
    /// tcConsultaCancelamento. From it only tsCodCadBic, tsChvAcs, tsNumNot and tsCodVer are
    /// deep-copied, in input order, under one new root of the same name. Names are matched by
    /// LocalName, so prefixes are ignored, and the new root carries no namespace. Example: a child
    /// holding tsCodCadBic, tsOutro and tsNumNot yields a root with just tsCodCadBic and tsNumNot.
    /// With no matching child, the result is an empty tcConsultaCancelamento element.
    /// </summary>
    internal static unsafe string hfl(CConexaoAraxa* c, string sDadosMsgs)
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(sDadosMsgs);
        XmlDocument xmlDocument2 = new XmlDocument();
        XmlElement xmlElement = xmlDocument2.CreateElement("tcConsultaCancelamento");
        checked
        {
            // Several matching children are merged: their kept nodes all go under the single
            // xmlElement.
            IEnumerator enumerator = xmlDocument.DocumentElement.ChildNodes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    XmlNode xmlNode = (XmlNode)enumerator.Current;
                    if (xmlNode.LocalName == "tcConsultaCancelamento")
                    {
                        IEnumerator enumerator2 = xmlNode.ChildNodes.GetEnumerator();
                        try
                        {
                            while (enumerator2.MoveNext())
                            {
                                XmlNode xmlNode2 = (XmlNode)enumerator2.Current;
                                if (xmlNode2.LocalName == "tsCodCadBic" || xmlNode2.LocalName == "tsChvAcs" || xmlNode2.LocalName == "tsNumNot" || xmlNode2.LocalName == "tsCodVer")
                                {
                                    // ImportNode is needed because nodes cannot be appended across
                                    // documents; deep: true also copies their text and attributes.
                                    xmlElement.AppendChild(xmlDocument2.ImportNode(xmlNode2, deep: true));
                                }
                            }
                        }
                        finally
                        {
                            if (enumerator2 is IDisposable)
                            {
                                (enumerator2 as IDisposable).Dispose();
                            }
                        }
                    }
                }
            }
            finally
            {
                if (enumerator is IDisposable)
                {
                    (enumerator as IDisposable).Dispose();
                }
            }
            xmlDocument2.AppendChild(xmlElement);
            return xmlDocument2.OuterXml;
        }
    }

    /// <summary>
    /// Same pattern as hfl for an RPS query. It keeps tsCodCadBic, tsVrsArq and tsChvAcs directly,
    /// and rebuilds each tcInfConsultaRPS with only its tsNumRPS and tsCodVer. Order follows the
    /// input, and a tcInfConsultaRPS is emitted even when neither child is present.
    /// </summary>
    internal static unsafe string hfm(CConexaoAraxa* c, string sDadosMsgs)
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(sDadosMsgs);
        XmlDocument xmlDocument2 = new XmlDocument();
        XmlElement xmlElement = xmlDocument2.CreateElement("tcConsultaRPS");
        checked
        {
            IEnumerator enumerator = xmlDocument.DocumentElement.ChildNodes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    XmlNode xmlNode = (XmlNode)enumerator.Current;
                    if (xmlNode.LocalName == "tcConsultaRPS")
                    {
                        IEnumerator enumerator2 = xmlNode.ChildNodes.GetEnumerator();
                        try
                        {
                            while (enumerator2.MoveNext())
                            {
                                XmlNode xmlNode2 = (XmlNode)enumerator2.Current;
                                if (xmlNode2.LocalName == "tsCodCadBic" || xmlNode2.LocalName == "tsVrsArq" || xmlNode2.LocalName == "tsChvAcs")
                                {
                                    xmlElement.AppendChild(xmlDocument2.ImportNode(xmlNode2, deep: true));
                                }
                                // This check is separate from the one above, since
                                // tcInfConsultaRPS is copied field by field rather than imported
                                // whole.
                                if (xmlNode2.LocalName == "tcInfConsultaRPS")
                                {
                                    XmlElement xmlElement2 = xmlDocument2.CreateElement("tcInfConsultaRPS");
                                    IEnumerator enumerator3 = xmlNode2.ChildNodes.GetEnumerator();
                                    try
                                    {
                                        while (enumerator3.MoveNext())
                                        {
                                            XmlNode xmlNode3 = (XmlNode)enumerator3.Current;
                                            if (xmlNode3.LocalName == "tsNumRPS" || xmlNode3.LocalName == "tsCodVer")
                                            {
                                                xmlElement2.AppendChild(xmlDocument2.ImportNode(xmlNode3, deep: true));
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (enumerator3 is IDisposable)
                                        {
                                            (enumerator3 as IDisposable).Dispose();
                                        }
                                    }
                                    xmlElement.AppendChild(xmlElement2);
                                }
                            }
                        }
                        finally
                        {
                            if (enumerator2 is IDisposable)
                            {
                                (enumerator2 as IDisposable).Dispose();
                            }
                        }
                    }
                }
            }
            finally
            {
                if (enumerator is IDisposable)
                {
                    (enumerator as IDisposable).Dispose();
                }
            }
            xmlDocument2.AppendChild(xmlElement);
            return xmlDocument2.OuterXml;
        }
    }

    /// <summary>
    /// Returns an empty string whatever the document holds.
    /// </summary>
    internal static unsafe string hfp(CConexaoNFSe* c, XmlDocument docXML)
    {
        return "";
    }

    internal static unsafe string hfq(CConexaoNFSeBase* c, string sURL, string sDadosMsg)
    {
        throw new CNFSAUTOException("Não existe esse serviço para esta prefeitura.");
    }

    internal static unsafe string hfr(CConexaoNFSeBase* c, string sDadosMsg)
    {
        return sDadosMsg;
    }

    internal static unsafe string hfv(CConexaoBalnearioCamboriu* c)
    {
        return "DataHoraCancelamento";
    }

    internal static unsafe void hfw(CConexaoBalnearioCamboriu* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Unlike hcy, the attribute here is a lowercase id, with the same Lote_&lt;number&gt; value.
    /// </summary>
    internal static unsafe void hfx(CConexaoBalnearioCamboriu* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("id", $"Lote_{sNumLote}");
        }
    }

    /// <summary>
    /// hfy(c) runs before the two strings are read. P1 comes from the field at offset 6292 and P2
    /// from the one at offset 6288, so swapping the offsets swaps the values sent. hga builds the
    /// same pair for the other proxy namespace.
    /// </summary>
    internal static unsafe selrovia.Simplissweb_Homologacao.ddDuasStrings hfz(CConexaoBalnearioCamboriu* c)
    {
        hfy(c);
        return new selrovia.Simplissweb_Homologacao.ddDuasStrings
        {
            P1 = new string(nfp((ATL.cg*)((byte*)c + 6292L))),
            P2 = new string(nfp((ATL.cg*)((byte*)c + 6288L)))
        };
    }

    internal static unsafe selrovia.Simplissweb_BalnearioCamboriu_Pro.ddDuasStrings hga(CConexaoBalnearioCamboriu* c)
    {
        hfy(c);
        return new selrovia.Simplissweb_BalnearioCamboriu_Pro.ddDuasStrings
        {
            P1 = new string(nfp((ATL.cg*)((byte*)c + 6292L))),
            P2 = new string(nfp((ATL.cg*)((byte*)c + 6288L)))
        };
    }

    /// <summary>
    /// The raw XML is deserialized into the proxy's request type, with hdx as the default
    /// namespace. The request goes out with the header pair from hfz or hga, and the typed reply is
    /// serialized back to text by SerializarComRaiz under the root RecepcionarLoteRpsResposta. The
    /// header builder must match the proxy namespace chosen by hdw.
    /// </summary>
    internal static unsafe string hgb(CConexaoBalnearioCamboriu* c, string sURL, string sDadosMsg)
    {
        try
        {
            if (hdw((CConexaoNFSeBase*)c))
            {
                selrovia.Simplissweb_Homologacao.NfseService obj = new selrovia.Simplissweb_Homologacao.NfseService();
                jiz((CConexaoNFSeBase*)c, obj, sURL);
                selrovia.Simplissweb_Homologacao.EnviarLoteRpsEnvio enviarLoteRpsEnvio = new selrovia.Simplissweb_Homologacao.EnviarLoteRpsEnvio();
                // The freshly constructed object only supplies its type to XmlSerializer and is
                // replaced by the deserialized one. Deserialize throws if sDadosMsg's root or
                // namespace does not match that type.
                enviarLoteRpsEnvio = (selrovia.Simplissweb_Homologacao.EnviarLoteRpsEnvio)new XmlSerializer(((object)enviarLoteRpsEnvio).GetType(), hdx((CConexaoNFSeBase*)c)).Deserialize(new StringReader(sDadosMsg));
                object o = obj.RecepcionarLoteRps(enviarLoteRpsEnvio, hfz(c));
                return SerializarComRaiz((CConexaoNFSe*)c, o, o.GetType(), "RecepcionarLoteRpsResposta");
            }
            selrovia.Simplissweb_BalnearioCamboriu_Pro.NfseService obj2 = new selrovia.Simplissweb_BalnearioCamboriu_Pro.NfseService();
            jiz((CConexaoNFSeBase*)c, obj2, sURL);
            selrovia.Simplissweb_BalnearioCamboriu_Pro.EnviarLoteRpsEnvio enviarLoteRpsEnvio2 = new selrovia.Simplissweb_BalnearioCamboriu_Pro.EnviarLoteRpsEnvio();
            enviarLoteRpsEnvio2 = (selrovia.Simplissweb_BalnearioCamboriu_Pro.EnviarLoteRpsEnvio)new XmlSerializer(((object)enviarLoteRpsEnvio2).GetType(), hdx((CConexaoNFSeBase*)c)).Deserialize(new StringReader(sDadosMsg));
            object o2 = obj2.RecepcionarLoteRps(enviarLoteRpsEnvio2, hga(c));
            return SerializarComRaiz((CConexaoNFSe*)c, o2, o2.GetType(), "RecepcionarLoteRpsResposta");
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Same flow as hgb for the lot status query, and the reply root becomes
    /// ConsultarSituacaoLoteRpsResposta.
    /// </summary>
    internal static unsafe string hgc(CConexaoBalnearioCamboriu* c, string sURL, string sDadosMsg)
    {
        try
        {
            if (hdw((CConexaoNFSeBase*)c))
            {
                selrovia.Simplissweb_Homologacao.NfseService obj = new selrovia.Simplissweb_Homologacao.NfseService();
                jiz((CConexaoNFSeBase*)c, obj, sURL);
                selrovia.Simplissweb_Homologacao.ConsultarSituacaoLoteRpsEnvio consultarSituacaoLoteRpsEnvio = new selrovia.Simplissweb_Homologacao.ConsultarSituacaoLoteRpsEnvio();
                consultarSituacaoLoteRpsEnvio = (selrovia.Simplissweb_Homologacao.ConsultarSituacaoLoteRpsEnvio)new XmlSerializer(((object)consultarSituacaoLoteRpsEnvio).GetType(), hdx((CConexaoNFSeBase*)c)).Deserialize(new StringReader(sDadosMsg));
                object o = obj.ConsultarSituacaoLoteRps(consultarSituacaoLoteRpsEnvio, hfz(c));
                return SerializarComRaiz((CConexaoNFSe*)c, o, o.GetType(), "ConsultarSituacaoLoteRpsResposta");
            }
            selrovia.Simplissweb_BalnearioCamboriu_Pro.NfseService obj2 = new selrovia.Simplissweb_BalnearioCamboriu_Pro.NfseService();
            jiz((CConexaoNFSeBase*)c, obj2, sURL);
            selrovia.Simplissweb_BalnearioCamboriu_Pro.ConsultarSituacaoLoteRpsEnvio consultarSituacaoLoteRpsEnvio2 = new selrovia.Simplissweb_BalnearioCamboriu_Pro.ConsultarSituacaoLoteRpsEnvio();
            consultarSituacaoLoteRpsEnvio2 = (selrovia.Simplissweb_BalnearioCamboriu_Pro.ConsultarSituacaoLoteRpsEnvio)new XmlSerializer(((object)consultarSituacaoLoteRpsEnvio2).GetType(), hdx((CConexaoNFSeBase*)c)).Deserialize(new StringReader(sDadosMsg));
            object o2 = obj2.ConsultarSituacaoLoteRps(consultarSituacaoLoteRpsEnvio2, hga(c));
            return SerializarComRaiz((CConexaoNFSe*)c, o2, o2.GetType(), "ConsultarSituacaoLoteRpsResposta");
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Asks for the lot status first and sends the full lot query only when that status reply
    /// contains &lt;Situacao&gt;4&lt;/Situacao&gt;. Otherwise the status reply is returned with its
    /// root renamed, so callers always see a ConsultarLoteRpsResposta root.
    /// </summary>
    internal static unsafe string hgd(CConexaoBalnearioCamboriu* c, string sURL, string sDadosMsg)
    {
        // Replace changes every occurrence, including the closing tag. For example,
        // <ConsultarLoteRpsEnvio>…</ConsultarLoteRpsEnvio> becomes
        // <ConsultarSituacaoLoteRpsEnvio>…</ConsultarSituacaoLoteRpsEnvio>.
        string text = sDadosMsg.Replace("ConsultarLoteRpsEnvio", "ConsultarSituacaoLoteRpsEnvio");
        string text2 = jix((CConexaoNFSeBase*)c, text);
        // This is a plain substring test, so the status must appear exactly in this form, with no
        // prefix or whitespace, to trigger the second call.
        if (text2.Contains("<Situacao>4</Situacao>"))
        {
            try
            {
                if (hdw((CConexaoNFSeBase*)c))
                {
                    selrovia.Simplissweb_Homologacao.NfseService obj = new selrovia.Simplissweb_Homologacao.NfseService();
                    jiz((CConexaoNFSeBase*)c, obj, sURL);
                    selrovia.Simplissweb_Homologacao.ConsultarLoteRpsEnvio consultarLoteRpsEnvio = new selrovia.Simplissweb_Homologacao.ConsultarLoteRpsEnvio();
                    // Here the original sDadosMsg is deserialized, not the rewritten text, because
                    // the full query expects the ConsultarLoteRpsEnvio root.
                    consultarLoteRpsEnvio = (selrovia.Simplissweb_Homologacao.ConsultarLoteRpsEnvio)new XmlSerializer(((object)consultarLoteRpsEnvio).GetType(), hdx((CConexaoNFSeBase*)c)).Deserialize(new StringReader(sDadosMsg));
                    object o = obj.ConsultarLoteRps(consultarLoteRpsEnvio, hfz(c));
                    return SerializarComRaiz((CConexaoNFSe*)c, o, o.GetType(), "ConsultarLoteRpsResposta");
                }
                selrovia.Simplissweb_BalnearioCamboriu_Pro.NfseService obj2 = new selrovia.Simplissweb_BalnearioCamboriu_Pro.NfseService();
                jiz((CConexaoNFSeBase*)c, obj2, sURL);
                selrovia.Simplissweb_BalnearioCamboriu_Pro.ConsultarLoteRpsEnvio consultarLoteRpsEnvio2 = new selrovia.Simplissweb_BalnearioCamboriu_Pro.ConsultarLoteRpsEnvio();
                consultarLoteRpsEnvio2 = (selrovia.Simplissweb_BalnearioCamboriu_Pro.ConsultarLoteRpsEnvio)new XmlSerializer(((object)consultarLoteRpsEnvio2).GetType(), hdx((CConexaoNFSeBase*)c)).Deserialize(new StringReader(sDadosMsg));
                object o2 = obj2.ConsultarLoteRps(consultarLoteRpsEnvio2, hga(c));
                return SerializarComRaiz((CConexaoNFSe*)c, o2, o2.GetType(), "ConsultarLoteRpsResposta");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        // The rename also rewrites the closing tag, since Replace covers every occurrence.
        return text2.Replace("ConsultarSituacaoLoteRpsResposta", "ConsultarLoteRpsResposta");
    }
}
