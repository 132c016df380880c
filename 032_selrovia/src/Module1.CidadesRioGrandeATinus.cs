/*
 * Builds, sends and post-processes NFS-e web-service messages for several municipal connection
 * types, namely CConexaoSaoJoseDosPinhais, CConexaoSabara, CConexaoRioGrande and
 * CConexaoSaoJoseDosCampos, with small helpers for CConexaoTinus. Each send method follows one
 * sequence: wrap the payload for a request-type code, hand it to WebPostAction.Post, then run the
 * raw response through the type's response helpers. Where the action names show the pairing, the
 * codes mean 0 for batch reception, 1 for batch query, 2 for query by RPS, 3 for batch status and
 * 4 for cancel. Every method receives the connection as a raw pointer and casts it to
 * CConexaoNFSeBase* to reach the shared lookup and configuration helpers, so that pointer must
 * stay valid for the whole call.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;

internal partial class Module1
{
    /// <summary>
    /// ink, iox and ipu call nfo with a pointer 1392 bytes into their connection, and each of them
    /// branches only on whether nfo returns 2.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte nfo(VALTANODadosDF_MestreNFSe* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe VALTANODadosDF_NFeTicketEmissao* org(VALTANODadosDF_NFeTicketEmissao* p0, long* p1);

    /// <summary>
    /// Adds a URLConsulta child under Nfse when the response contains CompNfse. The URL's four
    /// parts come from InscricaoMunicipal, CodigoVerificacao and Numero. Any response without
    /// CompNfse is returned unchanged.
    /// </summary>
    internal static unsafe string ink(CConexaoSaoJoseDosPinhais* c, string sDadosMsg)
    {
        object[] objectValues = null;
        XmlDocument doc = new XmlDocument();
        // Clearing the resolver stops LoadXml from fetching external DTDs or entities that the
        // response names.
        doc.XmlResolver = null;
        doc.LoadXml(sDadosMsg);
        if (jjc((CConexaoNFSeBase*)c, "CompNfse", doc, 0, "") != null)
        {
            XmlNode notaFiscal = jjb((CConexaoNFSeBase*)c, "Nfse", doc, 0, "", true);
            XmlNode numero = jjb((CConexaoNFSeBase*)c, "Numero", doc, 0, "", true);
            XmlNode inscrMunicipal = jjb((CConexaoNFSeBase*)c, "InscricaoMunicipal", doc, 0, "", true);
            XmlNode codVerificacao = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", doc, 0, "", true);
            XmlElement urlConsutaEl = doc.CreateElement("URLConsulta");
            string sXMLSefaz = string.Empty;
            string homologacao;
            // The result of nfo selects the path segment. A result of 2 picks the segment with the
            // homologacao suffix, and any other value picks the plain one.
            if (nfo((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
            {
                homologacao = "validarnfsehomologacao";
            }
            else
            {
                homologacao = "validarnfse";
            }
            // Dashes are removed from the verification code, so "AB-12-CD" becomes "AB12CD". The
            // first four characters of the number are dropped, so "ABCD123" becomes "123". A
            // number shorter than four characters makes Remove throw ArgumentOutOfRangeException.
            objectValues = new object[] { homologacao, inscrMunicipal.InnerText, codVerificacao.InnerText.Replace("-", ""), numero.InnerText.Remove(0, 4) };
            sXMLSefaz = string.Format("https://nfe.sjp.pr.gov.br/servicos/{0}/validar.php?CCM={1}&verificador={2}&nrnfs={3}", objectValues);
            urlConsutaEl.InnerText = sXMLSefaz;
            notaFiscal.AppendChild(urlConsutaEl);
            // URLConsulta is created with no namespace inside a parent that has a default
            // namespace, so serialization writes xmlns="" on it. The Replace removes every such
            // empty declaration from the output.
            sDadosMsg = doc.OuterXml.Replace("xmlns=\"\"", "");
        }

        return sDadosMsg;
    }

    /// <summary>
    /// Sets the ns2 prefix declaration and the versao attribute, taken from hfc, on the header
    /// element. A null element is ignored.
    /// </summary>
    internal static unsafe void inl(CConexaoSaoJoseDosPinhais* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            eCabec.SetAttribute("xmlns:ns2", "http://nfe.sjp.pr.gov.br/cabecalho_v03.xsd");
            eCabec.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Reads back the URLConsulta text that ink adds, using the same jjb lookup that ink uses for
    /// its required nodes.
    /// </summary>
    internal static unsafe string inm(CConexaoSaoJoseDosPinhais* c, XmlDocument A_0)
    {
        return jjb((CConexaoNFSeBase*)c, "URLConsulta", A_0, 0, "", true).InnerText;
    }

    /// <summary>
    /// Sends a batch. inj with code 0 builds the request, and ing processes the reply. Any
    /// exception is rethrown to the caller.
    /// </summary>
    internal static unsafe string inn(CConexaoSaoJoseDosPinhais* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = inj(c, sDadosMsg, 0);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "RecepcionarLoteRpsV3", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ing(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Queries a batch with code 1. After ing, the reply also goes through ink, so a returned
    /// CompNfse gains URLConsulta.
    /// </summary>
    internal static unsafe string ino(CConexaoSaoJoseDosPinhais* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = inj(c, sDadosMsg, 1);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "ConsultarLoteRpsV3", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ing(c, sr);
            // ink runs last because it needs the XML that ing produces.
            sr = ink(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Cancels with code 4. Cancel replies skip ink, so no URLConsulta is added.
    /// </summary>
    internal static unsafe string inp(CConexaoSaoJoseDosPinhais* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = inj(c, sDadosMsg, 4);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "CancelarNfseV3", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ing(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Queries batch status with code 3. Like the batch and RPS queries, the reply passes through
    /// ing and then ink.
    /// </summary>
    internal static unsafe string inq(CConexaoSaoJoseDosPinhais* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = inj(c, sDadosMsg, 3);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "ConsultarSituacaoLoteRpsV3", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ing(c, sr);
            sr = ink(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Reparses the batch-query request and adds default-namespace attributes: the service schema
    /// on ConsultarLoteRpsEnvio, and the types schema on Cnpj and InscricaoMunicipal. The result is
    /// the document serialized again.
    /// </summary>
    internal static unsafe string ins(CConexaoSaoJoseDosPinhais* c, string sDadosMsg)
    {
        XmlDocument doc;
        string sr;
        try
        {
            doc = new XmlDocument();
            doc.LoadXml(sDadosMsg);
            XmlElement consultaLoteEl = (XmlElement)jjb((CConexaoNFSeBase*)c, "ConsultarLoteRpsEnvio", doc, 0, "", true);
            XmlElement cnpjEL = (XmlElement)jjb((CConexaoNFSeBase*)c, "Cnpj", doc, 0, "", true);
            XmlElement imEL = (XmlElement)jjb((CConexaoNFSeBase*)c, "InscricaoMunicipal", doc, 0, "", true);
            // Because they are added with SetAttribute, these declarations appear in the returned
            // text. The nodes' NamespaceURI in the DOM does not change.
            consultaLoteEl.SetAttribute("xmlns", "http://nfe.sjp.pr.gov.br/servico_consultar_lote_rps_envio_v03.xsd");
            cnpjEL.SetAttribute("xmlns", "http://nfe.sjp.pr.gov.br/tipos_v03.xsd");
            imEL.SetAttribute("xmlns", "http://nfe.sjp.pr.gov.br/tipos_v03.xsd");
            sr = doc.InnerXml;
            return sr;
        }
        catch (Exception ex2)
        {
            Exception e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Does the same as ins for the query-by-RPS request. The root gets its service schema, and the
    /// five identifying children (Cnpj, InscricaoMunicipal, Numero, Serie, Tipo) each get the types
    /// schema.
    /// </summary>
    internal static unsafe string inu(CConexaoSaoJoseDosPinhais* c, string sDadosMsg)
    {
        XmlDocument doc;
        string sr;
        try
        {
            doc = new XmlDocument();
            doc.LoadXml(sDadosMsg);
            XmlElement consultaNfseRpsEL = (XmlElement)jjb((CConexaoNFSeBase*)c, "ConsultarNfseRpsEnvio", doc, 0, "", true);
            XmlElement cnpjEL = (XmlElement)jjb((CConexaoNFSeBase*)c, "Cnpj", doc, 0, "", true);
            XmlElement imEL = (XmlElement)jjb((CConexaoNFSeBase*)c, "InscricaoMunicipal", doc, 0, "", true);
            XmlElement numeroEL = (XmlElement)jjb((CConexaoNFSeBase*)c, "Numero", doc, 0, "", true);
            XmlElement serieEL = (XmlElement)jjb((CConexaoNFSeBase*)c, "Serie", doc, 0, "", true);
            XmlElement tipoEL = (XmlElement)jjb((CConexaoNFSeBase*)c, "Tipo", doc, 0, "", true);
            consultaNfseRpsEL.SetAttribute("xmlns", "http://nfe.sjp.pr.gov.br/servico_consultar_nfse_rps_envio_v03.xsd");
            cnpjEL.SetAttribute("xmlns", "http://nfe.sjp.pr.gov.br/tipos_v03.xsd");
            imEL.SetAttribute("xmlns", "http://nfe.sjp.pr.gov.br/tipos_v03.xsd");
            numeroEL.SetAttribute("xmlns", "http://nfe.sjp.pr.gov.br/tipos_v03.xsd");
            serieEL.SetAttribute("xmlns", "http://nfe.sjp.pr.gov.br/tipos_v03.xsd");
            tipoEL.SetAttribute("xmlns", "http://nfe.sjp.pr.gov.br/tipos_v03.xsd");
            sr = doc.InnerXml;
            return sr;
        }
        catch (Exception ex2)
        {
            Exception e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Queries an NFS-e by RPS with code 2, then applies ing and ink to the reply.
    /// </summary>
    internal static unsafe string inv(CConexaoSaoJoseDosPinhais* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = inj(c, sDadosMsg, 2);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "ConsultarNfsePorRpsV3", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ing(c, sr);
            sr = ink(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Returns a new array of three fixed codes on each call, so a caller can change the array
    /// without affecting later calls.
    /// </summary>
    internal static unsafe string[] inw(CConexaoSabara* c)
    {
        string[] sr = new string[]{
                "A31",
                "A32",
                "998"
            };

        return sr;
    }

    /// <summary>
    /// Passes the payload straight to iok. ioh applies the same step before building its envelope.
    /// </summary>
    internal static unsafe string ioc(CConexaoSabara* c, string sDadosMsg)
    {
        return iok(c, sDadosMsg);
    }

    /// <summary>
    /// Sends a CConexaoSabara batch. Sabara_MontarEnvelope wraps the payload, Post is called with
    /// an empty action string, and ioj processes the reply. iog, ioe and iof follow the same
    /// sequence with codes 1, 2 and 4.
    /// </summary>
    internal static unsafe string iod(CConexaoSabara* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = Sabara_MontarEnvelope(c, sDadosMsg, 0);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ioj(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    internal static unsafe string ioe(CConexaoSabara* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = Sabara_MontarEnvelope(c, sDadosMsg, 2);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ioj(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    internal static unsafe string iof(CConexaoSabara* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = Sabara_MontarEnvelope(c, sDadosMsg, 4);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ioj(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Uses code 1, which selects ConsultarLoteRps in Sabara_MontarEnvelope.
    /// </summary>
    internal static unsafe string iog(CConexaoSabara* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = Sabara_MontarEnvelope(c, sDadosMsg, 1);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ioj(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Uses code 7, which selects SubstituirNfse. The payload goes through iok before it is
    /// wrapped.
    /// </summary>
    internal static unsafe string ioh(CConexaoSabara* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = iok(c, sDadosMsg);
            sDadosMsg = Sabara_MontarEnvelope(c, sDadosMsg, 7);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ioj(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Maps the request code to an operation name and places the HTML-encoded payload as text
    /// inside an xml element of that operation in a SOAP body. Codes 3, 5 and 6, and any code not
    /// listed, leave the operation name empty.
    /// </summary>
    internal static unsafe string Sabara_MontarEnvelope(CConexaoSabara* c, string sDadosMsg, ushort iTipoRequest)
    {
        string operacao = string.Empty;
        switch (iTipoRequest)
        {
            case 0:
                {
                    operacao = "RecepcionarLoteRps";
                    break;
                }

            case 1:
                {
                    operacao = "ConsultarLoteRps";
                    break;
                }

            case 2:
                {
                    operacao = "ConsultarNfsePorRps";
                    break;
                }

            case 3:
                {
                    break;
                }

            // Code 4 names the cancel operation.
            case 4:
                {
                    operacao = "CancelarNfse";
                    break;
                }

            case 5:
                {
                    break;
                }
            case 6:
                {
                    break;
                }

            case 7:
                {
                    operacao = "SubstituirNfse";
                    break;
                }
        }

        // HtmlEncode escapes markup such as "<a>" to "&lt;a&gt;". The payload therefore travels as
        // the text content of xml, not as child elements.
        return string.Format("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ws=\"http://ws.supernova.com.br/\"><soapenv:Header/><soapenv:Body><ws:{0}><xml>{1}</xml></ws:{0}></soapenv:Body></soapenv:Envelope>", operacao, WebUtility.HtmlEncode(sDadosMsg));
    }

    /// <summary>
    /// Sets Id to "Lote_" plus the batch number, so "15" becomes "Lote_15", and sets versao from
    /// hfc. A null element is ignored.
    /// </summary>
    internal static unsafe void iol(CConexaoSabara* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Unlike the other header helpers, this one has no null check and takes versao from hgn
    /// instead of hfc. It also declares the dsig prefix for XML signatures.
    /// </summary>
    internal static unsafe void iom(CConexaoSabara* c, XmlElement eCabec)
    {
        eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        eCabec.SetAttribute("versao", hgn((CConexaoNFSeBase*)c));
        eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
    }

    /// <summary>
    /// Returns the fixed element name "DataHora" for this connection type.
    /// </summary>
    internal static unsafe string ion(CConexaoSabara* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// Sends a CConexaoRioGrande note-generation request. iow wraps it with code 0, and iox builds
    /// the response with the same code, which selects the send-error list name.
    /// </summary>
    internal static unsafe string iot(CConexaoRioGrande* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = iow(c, sDadosMsg, 0);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "urn:sigiss_ws#GerarNota", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            // Code 0 makes iox name its error list ListaErrosEnvioLote.
            sr = iox(c, sr, 0);
            return sr;
        }
        catch (Exception exx)
        {
            e = exx;
            throw e;
        }
    }

    /// <summary>
    /// Queries a note with code 2. The reply is not run through iox. When hdw returns true,
    /// occurrences of "//riogrande" are rewritten to "//testeriogrande".
    /// </summary>
    internal static unsafe string iou(CConexaoRioGrande* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = iow(c, sDadosMsg, 2);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "urn:sigiss_ws#ConsultarNotaPrestador", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            if (hdw((CConexaoNFSeBase*)c))
            {
                sr = sr.Replace("//riogrande", "//testeriogrande");
            }

            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Cancels with code 4. iox then names an error list ListaErrosCancelamento.
    /// </summary>
    internal static unsafe string iov(CConexaoRioGrande* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = iow(c, sDadosMsg, 4);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "urn:sigiss_ws#CancelarNota", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = iox(c, sr, 4);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Builds the SOAP envelope for code 0, 2 or 4. Any other code returns the payload with only
    /// its XML declaration removed.
    /// </summary>
    internal static unsafe string iow(CConexaoRioGrande* c, string sDadosMsg, ushort iTipoRequest)
    {
        // The declaration is removed first because the payload is embedded inside another
        // document, where a second declaration would not be well-formed.
        sDadosMsg = sDadosMsg.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
        object[] objectValues1 = null;
        XmlDocument doc = null;
        object[] objectValues = null;
        XmlDocument doc2 = null;
        switch (iTipoRequest)
        {
            case 0:
                {
                    // The substring replace renames both opening and closing tags. For example,
                    // "<tomador_cep>1</tomador_cep>" becomes "<tomador_CEP>1</tomador_CEP>".
                    sDadosMsg = sDadosMsg.Replace("tomador_cep", "tomador_CEP");
                    sDadosMsg = string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><soapenv:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:urn=\"urn:sigiss_ws\"><soapenv:Header/><soapenv:Body><urn:GerarNota soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">{0}</urn:GerarNota></soapenv:Body></soapenv:Envelope>", sDadosMsg);
                    break;
                }

            case 2:
                {
                    doc2 = new XmlDocument();
                    doc2.LoadXml(sDadosMsg);
                    // For a query, only ccm, cnpj, senha and numero_nfse are read from the
                    // payload. The numero_nfse value is placed in the Nota element of a new
                    // envelope.
                    XmlNode ccmConsulta = jjb((CConexaoNFSeBase*)c, "ccm", doc2, 0, "", true);
                    XmlNode cnpjConsulta = jjb((CConexaoNFSeBase*)c, "cnpj", doc2, 0, "", true);
                    XmlNode senhaConsulta = jjb((CConexaoNFSeBase*)c, "senha", doc2, 0, "", true);
                    XmlNode numeroNfse = jjb((CConexaoNFSeBase*)c, "numero_nfse", doc2, 0, "", true);
                    objectValues = new object[] { ccmConsulta.InnerText, cnpjConsulta.InnerText, senhaConsulta.InnerText, numeroNfse.InnerText };
                    sDadosMsg = string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><soapenv:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:urn=\"urn:sigiss_ws\"><soapenv:Header/><soapenv:Body><urn:ConsultarNotaPrestador soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><DadosPrestador xsi:type=\"urn:tcDadosPrestador\"><ccm>{0}</ccm><cnpj>{1}</cnpj><senha>{2}</senha></DadosPrestador><Nota>{3}</Nota></urn:ConsultarNotaPrestador></soapenv:Body></soapenv:Envelope>", objectValues);
                    break;
                }

            case 4:
                {
                    // For a cancel, ccm, cnpj, senha and nota are read. The note number goes under
                    // DescricaoCancelaNota.
                    doc = new XmlDocument();
                    doc.LoadXml(sDadosMsg);
                    XmlNode ccmCancela = jjb((CConexaoNFSeBase*)c, "ccm", doc, 0, "", true);
                    XmlNode cnpjCancela = jjb((CConexaoNFSeBase*)c, "cnpj", doc, 0, "", true);
                    XmlNode senhaCancela = jjb((CConexaoNFSeBase*)c, "senha", doc, 0, "", true);
                    XmlNode nota = jjb((CConexaoNFSeBase*)c, "nota", doc, 0, "", true);
                    objectValues1 = new object[] { ccmCancela.InnerText, cnpjCancela.InnerText, senhaCancela.InnerText, nota.InnerText };
                    sDadosMsg = string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><soapenv:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:urn=\"urn:sigiss_ws\"><soapenv:Header/><soapenv:Body><urn:CancelarNota soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><DadosPrestador xsi:type=\"urn:tcDadosPrestador\"><ccm>{0}</ccm><cnpj>{1}</cnpj><senha>{2}</senha></DadosPrestador><DescricaoCancelaNota><nota>{3}</nota></DescricaoCancelaNota></urn:CancelarNota></soapenv:Body></soapenv:Envelope>", objectValues1);
                    break;
                }
        }

        return sDadosMsg;
    }

    /// <summary>
    /// Turns a raw reply into either an error list or the full reply with an empty ListaAvisos
    /// added, depending on Resultado and DescricaoErros.
    /// </summary>
    internal static unsafe string iox(CConexaoRioGrande* c, string sRetorno, ushort iTipoProcesso)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(sRetorno);
        // doc is parsed before this rewrite. Only the else branch, which reparses sRetorno,
        // carries the rewritten hosts.
        if (nfo((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
        {
            sRetorno = sRetorno.Replace("//riogrande", "//testeriogrande");
        }

        XmlNodeList descricaoErros = doc.GetElementsByTagName("DescricaoErros");
        // The first Resultado must exist and have a child node. If it does not exist, the indexer
        // returns null and evaluation throws NullReferenceException. Errors are used only when
        // Resultado is "0" and at least one DescricaoErros exists.
        if (doc.GetElementsByTagName("Resultado")[0].FirstChild.Value == "0" && descricaoErros.Count != 0)
        {
            sRetorno = iox(c, descricaoErros[0], iTipoProcesso, null);
        }
        else
        {
            sRetorno = iox(c, null, iTipoProcesso, sRetorno);
        }

        return sRetorno;
    }

    /// <summary>
    /// Exactly one of arrayRetorno and sMensagemRetorno is non-null in the calls made by the other
    /// overload. The error branch builds a list in an empty document. The success branch appends an
    /// empty ListaAvisos under RetornoNota.
    /// </summary>
    internal static unsafe string iox(CConexaoRioGrande* c, XmlNode arrayRetorno, ushort iTipoProcesso, string sMensagemRetorno)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        XmlElement lista;
        XmlNode retornoNota = null;
        // On the success branch, arrayRetorno is null, so the loop below adds nothing to
        // ListaAvisos.
        if (sMensagemRetorno != null)
        {
            doc.LoadXml(sMensagemRetorno);
            retornoNota = jjb((CConexaoNFSeBase*)c, "RetornoNota", doc, 0, "", true);
            lista = doc.CreateElement("ListaAvisos");
        }
        else
        {
            string nomeLista;
            // Code 0 gives the send-error list name. Every other code, including 2, gives the
            // cancellation name.
            if (iTipoProcesso == 0)
            {
                nomeLista = "ListaErrosEnvioLote";
            }
            else
            {
                nomeLista = "ListaErrosCancelamento";
            }
            lista = doc.CreateElement(nomeLista);
        }

        if (arrayRetorno != null)
        {
            // Each error child adds a Codigo element and then a Mensagem element directly under
            // the list, without a wrapper. Two errors therefore give Codigo, Mensagem, Codigo,
            // Mensagem.
            foreach (XmlNode erro in arrayRetorno.ChildNodes)
            {
                XmlElement codigoEl = doc.CreateElement("Codigo");
                XmlElement mensagemEl = doc.CreateElement("Mensagem");
                // The code is the text of the error's first child, and the message is the text of
                // its last child. Both children must contain a text node.
                codigoEl.InnerText = erro.FirstChild.FirstChild.Value;
                mensagemEl.InnerText = erro.LastChild.FirstChild.Value;
                lista.AppendChild(codigoEl);
                lista.AppendChild(mensagemEl);
            }
        }

        if (retornoNota != null)
        {
            retornoNota.AppendChild(lista);
            return doc.OuterXml;
        }

        // With no RetornoNota, only the list's own markup is returned. The list is never attached
        // to doc.
        return lista.OuterXml;
    }

    /// <summary>
    /// Returns the fixed element name used for the cancellation timestamp in
    /// CConexaoSaoJoseDosCampos.
    /// </summary>
    internal static unsafe string ipd(CConexaoSaoJoseDosCampos* c)
    {
        return "DataHoraCancelamento";
    }

    /// <summary>
    /// Takes the first return element, decodes its escaped content and removes the ns1: and ns2:
    /// prefixes. For example, "&amp;lt;ns2:Nfse&amp;gt;" becomes "&lt;Nfse&gt;". A reply without
    /// return throws NullReferenceException.
    /// </summary>
    internal static unsafe string ipe(CConexaoSaoJoseDosCampos* c, string sDadosMsg)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(sDadosMsg);
        string retorno = WebUtility.HtmlDecode(doc.GetElementsByTagName("return")[0].InnerXml);
        // The prefixes are removed everywhere in the string, including any text content that
        // contains them.
        return retorno.Replace("ns1:", "").Replace("ns2:", "");
    }

    /// <summary>
    /// Sets the header's default namespace from hdx and versao from hfc. A null element is ignored.
    /// </summary>
    internal static unsafe void ipf(CConexaoSaoJoseDosCampos* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            string namespaceCabec = hdx((CConexaoNFSeBase*)c);
            string versao = hfc((CConexaoNFSeBase*)c);
            eCabec.SetAttribute("xmlns", namespaceCabec);
            eCabec.SetAttribute("versao", versao);
        }
    }

    /// <summary>
    /// Does the same as iol: Id is "Lote_" plus the number, and versao comes from hfc.
    /// </summary>
    internal static unsafe void ipg(CConexaoSaoJoseDosCampos* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Gives the batch-send root the namespace from hdx, so the serialized output declares it.
    /// </summary>
    internal static unsafe void iph(CConexaoSaoJoseDosCampos* c, XmlElement eEnvioLote)
    {
        if (eEnvioLote != null)
        {
            eEnvioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Does the same as ink but uses jjc lookups. The URL is added only when all five nodes are
    /// found. Otherwise the original text is returned unchanged.
    /// </summary>
    internal static unsafe string ipj(CConexaoSaoJoseDosCampos* c, string sDadosMsg)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(sDadosMsg);
        if (jjc((CConexaoNFSeBase*)c, "CompNfse", doc, 0, "") != null)
        {
            XmlNode notaFiscal = jjc((CConexaoNFSeBase*)c, "Nfse", doc, 0, "");
            XmlNode numero = jjc((CConexaoNFSeBase*)c, "Numero", doc, 0, "");
            XmlNode cnpj = jjc((CConexaoNFSeBase*)c, "Cnpj", doc, 0, "");
            XmlNode inscrMunicipal = jjc((CConexaoNFSeBase*)c, "InscricaoMunicipal", doc, 0, "");
            XmlNode codVerificacao = jjc((CConexaoNFSeBase*)c, "CodigoVerificacao", doc, 0, "");
            if (notaFiscal != null && numero != null && cnpj != null && inscrMunicipal != null && codVerificacao != null)
            {
                XmlElement urlConsultaEl = doc.CreateElement("URLConsulta");
                // The base address comes from configuration through jis with key 406. It is not
                // hard-coded.
                string urlBase = jis((CConexaoNFSeBase*)c, 406);
                object[] objectValues = new object[] { urlBase, cnpj.InnerText, inscrMunicipal.InnerText, numero.InnerText, codVerificacao.InnerText };
                // Each value follows its segment name. With base "B", cnpj "1", inscription "2",
                // number "3" and code "X", the result is
                // "B/cpfCnpj/1/inscricaoMunicipal/2/numeroNota/3/codigoVerificacao/X".
                urlConsultaEl.InnerText = string.Format("{0}/cpfCnpj/{1}/inscricaoMunicipal/{2}/numeroNota/{3}/codigoVerificacao/{4}", objectValues);
                notaFiscal.AppendChild(urlConsultaEl);
                return doc.OuterXml.Replace("xmlns=\"\"", "");
            }
        }

        return sDadosMsg;
    }

    /// <summary>
    /// Returns the URLConsulta text, or an empty string when the element is absent.
    /// </summary>
    internal static unsafe string ipk(CConexaoSaoJoseDosCampos* c, XmlDocument A_0)
    {
        XmlNode urlConsulta = jjc((CConexaoNFSeBase*)c, "URLConsulta", A_0, 0, "");
        if (urlConsulta != null)
        {
            return urlConsulta.InnerText;
        }

        return "";
    }

    /// <summary>
    /// Sends with code 0 and unwraps the reply with ipe. Send and cancel replies skip ipj, while
    /// ipm, ipo and ipr add ipj after ipe.
    /// </summary>
    internal static unsafe string ipl(CConexaoSaoJoseDosCampos* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = ipi(c, sDadosMsg, 0);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ipe(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Queries a batch with code 1. ipj runs after ipe because it needs the decoded inner XML.
    /// </summary>
    internal static unsafe string ipm(CConexaoSaoJoseDosCampos* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = ipi(c, sDadosMsg, 1);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ipe(c, sr);
            sr = ipj(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Cancels with code 4, and only ipe is applied to the reply.
    /// </summary>
    internal static unsafe string ipn(CConexaoSaoJoseDosCampos* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = ipi(c, sDadosMsg, 4);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ipe(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Queries status with code 3. Like the other queries, it applies ipe and then ipj.
    /// </summary>
    internal static unsafe string ipo(CConexaoSaoJoseDosCampos* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = ipi(c, sDadosMsg, 3);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ipe(c, sr);
            sr = ipj(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Parses and serializes the request again without changing its structure, so malformed XML
    /// throws here, before anything is sent.
    /// </summary>
    internal static unsafe string ipq(CConexaoSaoJoseDosCampos* c, string sDadosMsg)
    {
        XmlDocument doc;
        string sr;
        try
        {
            doc = new XmlDocument();
            doc.LoadXml(sDadosMsg);
            sr = doc.InnerXml;
            return sr;
        }
        catch (Exception ex2)
        {
            Exception e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Queries by RPS with code 2, then applies ipe and ipj.
    /// </summary>
    internal static unsafe string ipr(CConexaoSaoJoseDosCampos* c, string sURL, string sDadosMsg)
    {
        string sr = null;
        Exception e = null;
        try
        {
            sDadosMsg = ipi(c, sDadosMsg, 2);
            sr = string.Empty;
            sr = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
            sr = ipe(c, sr);
            sr = ipj(c, sr);
            return sr;
        }
        catch (Exception ex2)
        {
            e = ex2;
            throw e;
        }
    }

    /// <summary>
    /// Picks one of two fixed base addresses. The www2 host is used when nfo returns 2.
    /// </summary>
    internal static unsafe string ipu(CConexaoTinus* c)
    {
        string url;
        if (nfo((VALTANODadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
        {
            url = "http://www2.tinus.com.br";
        }
        else
        {
            url = "http://www.tinus.com.br";
        }

        return url;
    }

    /// <summary>
    /// Returns the fixed element name for the cancellation timestamp.
    /// </summary>
    internal static unsafe string ipv(CConexaoTinus* c)
    {
        return "DataHoraCancelamento";
    }

    /// <summary>
    /// Writes a lowercase "id" attribute, where iol and ipg write "Id". It has no null check.
    /// </summary>
    internal static unsafe void ipw(CConexaoTinus* c, XmlElement eLote, string sNumLote)
    {
        eLote.SetAttribute("id", string.Format("Lote_{0}", sNumLote));
    }

    /// <summary>
    /// Removes the operation's Result wrapper tags from a reply. For example,
    /// "&lt;CancelarNfseResult&gt;&lt;x/&gt;&lt;/CancelarNfseResult&gt;" becomes "&lt;x/&gt;". Code
    /// 3 and any unlisted code return the text unchanged.
    /// </summary>
    internal static unsafe string ipx(CConexaoTinus* c, string sDadosMsg, ushort iTipoRequest)
    {
        switch (iTipoRequest)
        {
            case 0:
                {
                    sDadosMsg = sDadosMsg.Replace("<RecepcionarLoteRpsResult>", "");
                    sDadosMsg = sDadosMsg.Replace("</RecepcionarLoteRpsResult>", "");
                    break;
                }

            case 1:
                {
                    sDadosMsg = sDadosMsg.Replace("<ConsultarLoteRpsResult>", "");
                    sDadosMsg = sDadosMsg.Replace("</ConsultarLoteRpsResult>", "");
                    break;
                }

            case 2:
                {
                    sDadosMsg = sDadosMsg.Replace("<ConsultarNfsePorRpsResult>", "");
                    sDadosMsg = sDadosMsg.Replace("</ConsultarNfsePorRpsResult>", "");
                    break;
                }

            case 3:
                {
                    break;
                }

            case 4:
                {
                    sDadosMsg = sDadosMsg.Replace("<CancelarNfseResult>", "");
                    sDadosMsg = sDadosMsg.Replace("</CancelarNfseResult>", "");
                    break;
                }
        }

        return sDadosMsg;
    }
}
