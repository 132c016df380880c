/*
 * Adapts service-invoice (NFS-e) requests to several municipal web services. Every method takes a
 * pointer to a city-specific connection and either shapes outgoing XML, calls a SOAP client, or
 * post-processes the reply. Where the environment matters, it is read by passing nfo the
 * connection pointer advanced by 1392 bytes. For the Praia Grande and Santa Maria groups, callers
 * first get a client from the factory (joa or jrh) and then hand that same object to the
 * per-operation wrappers. The Rio das Ostras and Rio de Janeiro calls store the environment in a
 * static cAmbiente field before each client is created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Security;
using System.Security.Cryptography;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

using System.Text;
using System.IO;
using System.Web.Services.Protocols;
internal unsafe partial class Module1
    {
        /// <summary>
        /// Every caller in this document passes the connection pointer advanced by 1392 bytes, and
        /// either compares the SByte result with 1 or 2 or stores it in a cAmbiente field.
        /// </summary>
        [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()] internal static extern SByte nfo(CWKDadosDF_MestreNFSe* p0);
        [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity()] internal static extern CWKDadosDF_NFeTicketEmissao* org(CWKDadosDF_NFeTicketEmissao* p0, Int64* p1);
        /// <summary>
        /// Builds a complete SOAP 1.1 envelope as a string. The operation element is named from
        /// iTipoRequest, and sDadosMsg is embedded, escaped, in its &lt;xml&gt; child. No
        /// connection state is read.
        /// </summary>
        internal static string jnu(CConexaoISSNetOnline* c, string sDadosMsg, UInt16 iTipoRequest)
        {
            string text1;
            const string text2 = "";
            // Codes 0, 1, 2, 4 and 9 map to an operation name. For example, iTipoRequest 4 yields
            // a <CancelarNfse> body element.
            switch (iTipoRequest)
            {
                case 0:
                    text1 = "RecepcionarLoteRps";
                    break;
                case 1:
                    text1 = "ConsultarLoteRps";
                    break;
                case 2:
                    text1 = "ConsultaNFSePorRPS";
                    break;
                case 4:
                    text1 = "CancelarNfse";
                    break;
                case 9:
                    text1 = "ConsultarUrlVisualizacaoNfse";
                    // Only exact, attribute-free tags are rewritten, so "<Cnpj>1</Cnpj>" becomes
                    // "<tc:Cnpj>1</tc:Cnpj>" while "<Cnpj x=\"y\">" is left alone. Rewriting
                    // <CpfCnpj> does not interfere with the <Cnpj> rule, because "<Cnpj>" is not a
                    // substring of "<tc:CpfCnpj>".
                    sDadosMsg = sDadosMsg.Replace("<CpfCnpj>", "<tc:CpfCnpj>");
                    sDadosMsg = sDadosMsg.Replace("</CpfCnpj>", "</tc:CpfCnpj>");
                    sDadosMsg = sDadosMsg.Replace("<Cnpj>", "<tc:Cnpj>");
                    sDadosMsg = sDadosMsg.Replace("</Cnpj>", "</tc:Cnpj>");
                    sDadosMsg = sDadosMsg.Replace("<Cpf>", "<tc:Cpf>");
                    sDadosMsg = sDadosMsg.Replace("</Cpf>", "</tc:Cpf>");
                    sDadosMsg = sDadosMsg.Replace("<InscricaoMunicipal>", "<tc:InscricaoMunicipal>");
                    sDadosMsg = sDadosMsg.Replace("</InscricaoMunicipal>", "</tc:InscricaoMunicipal>");
                    break;
                // Any other code, such as 3 or 5, yields the empty string and builds no envelope.
                default:
                    return text2;
            }
            // The payload is HTML-encoded so the inner XML travels as text inside <xml>. For
            // example, "<Cnpj>" is sent as "&lt;Cnpj&gt;".
            return string.Format("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:nfd=\"http://www.issnetonline.com.br/webservice/nfd\"><soap:Header/><soap:Body><{0} xmlns=\"http://www.issnetonline.com.br/webservice/nfd\"><xml>{1}</xml></{0}></soap:Body></soap:Envelope>", text1, WebUtility.HtmlEncode(sDadosMsg));
        }
        /// <summary>
        /// Factory for the client that job through jof expect. It throws before any client is
        /// created when nfo reports 2, which the message treats as the homologation environment.
        /// </summary>
        internal static SoapHttpClientProtocol joa(CConexaoPraiaGrande* c)
        {
            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
            {
                throw new CNFSAUTOException("Não existe ambiente de homologação para esta prefeitura.");
            }
            return new selrovia.PraiaGrande_Pro.Servicos();
        }
        /// <summary>
        /// Each wrapper here casts Service to the Praia Grande Servicos type, so passing any other
        /// SoapHttpClientProtocol throws InvalidCastException. Use the object returned by joa.
        /// </summary>
        internal static string job(CConexaoPraiaGrande* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
        {
            return ((selrovia.PraiaGrande_Pro.Servicos)Service).RecepcionarLoteRps(sMensagemEnvio);
        }
        internal static string joc(CConexaoPraiaGrande* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
        {
            return ((selrovia.PraiaGrande_Pro.Servicos)Service).ConsultarLoteRps(sMensagemEnvio);
        }
        internal static string jod(CConexaoPraiaGrande* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
        {
            return ((selrovia.PraiaGrande_Pro.Servicos)Service).ConsultaNFSePorRPS(sMensagemEnvio);
        }
        internal static string joe(CConexaoPraiaGrande* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
        {
            return ((selrovia.PraiaGrande_Pro.Servicos)Service).CancelarNfse(sMensagemEnvio);
        }
        internal static string jof(CConexaoPraiaGrande* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
        {
            return ((selrovia.PraiaGrande_Pro.Servicos)Service).ConsultarUrlVisualizacaoNfse(sMensagemEnvio);
        }
        /// <summary>
        /// Turns an RPS file into a control file that sits beside it. The new file holds a LoteInfo
        /// root with five empty status elements followed by a copy of the RPS document. The RPS
        /// file is deleted afterwards. The result is 0 in every path that returns.
        /// </summary>
        internal static int jol(CConexaoProdam* c, string sArquivo)
        {
            XmlTextWriter writer1;
            XmlDocument document1;
            string text1;
            Exception exception2 = null;
            string text2;
            int num1 = 0;
            // Opening and closing at once makes a missing or locked file fail here, before any
            // name is derived or anything is deleted.
            File.Open(sArquivo, FileMode.Open).Close();
            text2 = sArquivo;
            // Every "RPS" in the whole path is replaced, including in directory names. For
            // example, "lote\RPS_15.xml" becomes "lote\CONTROL_15.xml".
            text1 = sArquivo.Replace("RPS", "CONTROL");
            if (text1 == sArquivo)
            {
                throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
            }
            // If a control file already exists, only the RPS file is removed and the existing
            // control file is left untouched.
            if (File.Exists(text1))
            {
                File.Delete(sArquivo);
                return 0;
            }
            XmlDocument document2 = new XmlDocument();
            try
            {
                // A parse failure is rethrown as CNFSAUTOException with the original message and a
                // fixed error code. Neither file has been changed at that point.
                document2.Load(sArquivo);
            }
            catch (Exception exception1)
            {
                exception2 = exception1;
                throw new CNFSAUTOException(string.Format("Arquivo Xml não é bem-formado ou há algum problema desconhcido.\n{0}", exception2.Message), -2147216614);
            }
            // The skeleton is written and closed before it is reloaded, so the document loaded
            // next reflects the flushed file.
            writer1 = new XmlTextWriter(text1, Encoding.UTF8);
            writer1.Formatting = Formatting.Indented;
            writer1.WriteStartElement("LoteInfo");
            writer1.WriteStartElement("ConseguiuEnviarLote");
            writer1.WriteEndElement();
            writer1.WriteStartElement("ConseguiuConsultarNFSe");
            writer1.WriteEndElement();
            writer1.WriteStartElement("GravouStatusFT");
            writer1.WriteEndElement();
            writer1.WriteStartElement("GravouProtocolo");
            writer1.WriteEndElement();
            writer1.WriteStartElement("TentouEnviarEmail");
            writer1.WriteEndElement();
            writer1.WriteEndElement();
            writer1.Flush();
            writer1.Close();
            document1 = new XmlDocument();
            document1.Load(text1);
            // Imported deeply, the RPS root becomes the last child of LoteInfo, after the five
            // status elements. If nan finds no LoteInfo, the control file is still saved with the
            // skeleton only.
            XmlNode node1 = Module1.nan("LoteInfo", document1, 0, string.Empty);
            if (node1 != null)
            {
                node1.AppendChild(document1.ImportNode(document2.DocumentElement, true));
            }
            document1.Save(text1);
            // Deletion happens only after the control file is saved, so a failure earlier leaves
            // the RPS file in place.
            File.Delete(text2);
            return num1;
        }

        /// <summary>
        /// Reads the remitter document, the provider registration, the optional series and the RPS
        /// number from a control file and forwards them to the five-argument jor overload. For
        /// CPFCNPJRemetente, the text of its first child is used rather than its own text.
        /// </summary>
        internal static string jor(CConexaoProdam* c, string sArquivoControle)
        {
            XmlDocument document1 = new XmlDocument();
            document1.Load(sArquivoControle);
            string text1;
            string text2 = Module1.jjb((CConexaoNFSeBase*)c, "CPFCNPJRemetente", document1, 0, "Cabecalho", true).ChildNodes[0].InnerText;
            string text3 = Module1.jjb((CConexaoNFSeBase*)c, "InscricaoPrestador", document1, 0, "ChaveRPS", true).InnerText;
            // SerieRPS is looked up with jjc and may be absent, in which case an empty series is
            // passed. The other three values are dereferenced directly.
            XmlNode node1 = Module1.jjc((CConexaoNFSeBase*)c, "SerieRPS", document1, 0, "ChaveRPS");
            if (node1 != null)
            {
                text1 = node1.InnerText;
            }
            else
            {
                text1 = "";
            }
            string text4 = Module1.jjb((CConexaoNFSeBase*)c, "NumeroRPS", document1, 0, "ChaveRPS", true).InnerText;
            return jor(c, text2, text3, text1, text4);
        }
        internal static void jos(CConexaoProdam* c, XmlElement envioLote)
        {
            if (envioLote != null)
            {
                envioLote.SetAttribute("xmlns", Module1.hdx((CConexaoNFSeBase*)c));
            }
        }
        /// <summary>
        /// Declares the service namespace under the ns1 prefix plus the XML Schema instance prefix.
        /// jos and jou instead set the namespace as the default xmlns.
        /// </summary>
        internal static void jot(CConexaoProdam* c, XmlElement eConsulta, int iEnum)
        {
            if (eConsulta != null)
            {
                eConsulta.SetAttribute("xmlns:ns1", Module1.hdx((CConexaoNFSeBase*)c));
                eConsulta.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            }
        }
        internal static void jou(CConexaoProdam* c, XmlElement cancelaLote)
        {
            if (cancelaLote != null)
            {
                cancelaLote.SetAttribute("xmlns", Module1.hdx((CConexaoNFSeBase*)c));
                cancelaLote.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            }
        }

        /// <summary>
        /// Wraps the RPS fragment in &lt;LoteInfo&gt; without parsing it and writes it to the .xml
        /// path chosen by iqj. The path is returned so the caller can locate the file.
        /// </summary>
        internal static string jow(CConexaoProdam* c, string sXmlRPS)
        {
            string text1;
            string text2 = string.Format("<LoteInfo>{0}</LoteInfo>", sXmlRPS);
            text1 = Module1.iqj((CConexaoNFSe*)c, ".xml");
            File.WriteAllText(text1, text2);
            return text1;
        }
        /// <summary>
        /// Copies error entries from a response into the lote document. For each top-level child of
        /// the response root whose local name equals sTag, one &lt;Erro&gt; element, created in
        /// docLote, is appended to elemListaErros.
        /// </summary>
        internal static bool jox(CConexaoProdam* c, string sTag, XmlElement elemListaErros, XmlDocument docRespsota, XmlDocument docLote)
        {
            XmlNode node1 = docRespsota.DocumentElement;
            if (node1 != null)
            {
                // A root with no children, or a document with no root, adds nothing.
                if (node1.ChildNodes.Count <= 0)
                {
                    return false;
                }
                IEnumerator enumerator1 = node1.ChildNodes.GetEnumerator();
                try
                {
                    while (enumerator1.MoveNext())
                    {
                        XmlNode node2 = (XmlNode)enumerator1.Current;
                        // The tag is compared on LocalName, so a prefixed element such as
                        // ns2:Alerta matches sTag "Alerta".
                        if (node2.LocalName == sTag)
                        {
                            XmlElement element1 = docLote.CreateElement("Erro");
                            IEnumerator enumerator2 = node2.ChildNodes.GetEnumerator();
                            try
                            {
                                while (enumerator2.MoveNext())
                                {

                                    XmlNode node4 = (XmlNode)enumerator2.Current;
                                    // Codigo and Descricao are compared on Name, which includes
                                    // any prefix. Other children of the matched element are not
                                    // copied.
                                    if (node4.Name == "Codigo" || node4.Name == "Descricao")
                                    {
                                        element1.AppendChild(Module1.nap(node4, docLote));
                                    }
                                }
                            }
                            finally {
                                IDisposable disposable2 = enumerator2 as IDisposable;
                                if (disposable2 != null)
                                {
                                    disposable2.Dispose();
                                }
                            }
                            elemListaErros.AppendChild(element1);
                        }
                    }
                }
                finally
                {
                    IDisposable disposable1 = enumerator1 as IDisposable;
                    if (disposable1 != null)
                    {
                        disposable1.Dispose();
                    }
                }
            }
            // The result is false in every path, so callers must inspect elemListaErros to see
            // whether errors were added.
            return false;
        }
        /// <summary>
        /// Produces a Base64 RSA PKCS#1 v1.5 signature over the SHA-1 hash of sTexto, using the
        /// certificate's private key.
        /// </summary>
        internal static string joy(string sTexto, X509Certificate2 cer)
        {
            // The key must be an RSACryptoServiceProvider. A certificate without a private key, or
            // with another key type, makes this cast fail.
            RSAPKCS1SignatureFormatter formatter1 = new RSAPKCS1SignatureFormatter(((RSACryptoServiceProvider)cer.PrivateKey));
            SHA1CryptoServiceProvider provider1 = new SHA1CryptoServiceProvider();
            // With ASCII encoding, any non-ASCII character becomes '?', so the hash covers that
            // substituted text.
            byte[] buffer1 = Encoding.ASCII.GetBytes(sTexto);
            byte[] buffer2 = provider1.ComputeHash(buffer1);
            formatter1.SetHashAlgorithm("SHA1");
            return Convert.ToBase64String(formatter1.CreateSignature(buffer2));
        }
        /// <summary>
        /// Extracts the remitter CNPJ from raw XML without parsing it. The returned value is null
        /// when the marker is absent.
        /// </summary>
        internal static string joz(CConexaoProdam* c, string sMensagemXML)
        {
            string text1 = null;
            int num1 = sMensagemXML.IndexOf("<CPFCNPJRemetente><CNPJ>");
            if (num1 >= 0)
            {
                // The marker is 24 characters long, so the 14 characters after it are taken. For
                // example, a marker at index 100 yields Substring(124, 14). Fewer than 14
                // remaining characters make Substring throw.
                text1 = sMensagemXML.Substring(num1 + 24, 14);
            }
            return text1;
        }

        internal static string jpe(CConexaoRecife* c)
        {
            return "DataHoraCancelamento";
        }
        /// <summary>
        /// Unwraps a SOAP reply by taking the inner XML of the first outputXML element and
        /// HTML-decoding it back into real markup. If no outputXML exists, the indexer yields null
        /// and the dereference throws.
        /// </summary>
        internal static string jpf(CConexaoRecife* c, string sDadosMsg)
        {
            XmlDocument document1 = new XmlDocument();
            document1.LoadXml(sDadosMsg);
            return WebUtility.HtmlDecode(document1.GetElementsByTagName("outputXML")[0].InnerXml);
        }
        internal static void jpg(CConexaoRecife* c, XmlElement eLote, string sNumLote)
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
        }
        /// <summary>
        /// Adds a consultation URL to a query result when it contains a CompNfse element. Otherwise
        /// the input string is returned unchanged.
        /// </summary>
        internal static string jpi(CConexaoRecife* c, string sDadosMsg)
        {
            string text5;
            XmlDocument document2 = new XmlDocument();
            document2.LoadXml(sDadosMsg);
            if (Module1.jjc((CConexaoNFSeBase*)c, "CompNfse", document2, 0, "") != null)
            {
                XmlNode node4 = Module1.jjb((CConexaoNFSeBase*)c, "Nfse", document2, 0, "", true);
                XmlNode node3 = Module1.jjb((CConexaoNFSeBase*)c, "Numero", document2, 0, "", true);
                XmlNode node2 = Module1.jjb((CConexaoNFSeBase*)c, "InscricaoMunicipal", document2, 0, "", true);
                XmlNode node1 = Module1.jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", document2, 0, "", true);
                XmlElement element1 = document2.CreateElement("URLConsulta");
                // Hyphens are removed from the verification code before it is placed in the query
                // string, so "AB-CD" is sent as "ABCD".
                text5 = string.Format("https://nfse.recife.pe.gov.br/contribuinte/notaprint.aspx?nf={0}&inscricao={1}&verificacao={2}&returnurl=%2fDocumentos%2fverificacao.aspx", node3.InnerText, node2.InnerText, node1.InnerText.Replace("-", ""));
                element1.InnerText = text5;
                node4.AppendChild(element1);
                // URLConsulta is created in no namespace, so serialising it under a
                // default-namespace parent emits xmlns="". Stripping that text makes the element
                // read as part of the parent namespace. Every xmlns="" in the document is removed,
                // not just this one.
                sDadosMsg = document2.OuterXml.Replace("xmlns=\"\"", "");
            }
            return sDadosMsg;
        }
        /// <summary>
        /// Reads back the URLConsulta text that jpi inserted. jjb is called with true, and its
        /// result is dereferenced directly.
        /// </summary>
        internal static string jpj(CConexaoRecife* c, XmlDocument A_0)
        {
            return Module1.jjb((CConexaoNFSeBase*)c, "URLConsulta", A_0, 0, "", true).InnerText;
        }
        /// <summary>
        /// Each Recife operation follows the same sequence: jph prepares the message with a request
        /// code, the message is posted with the matching SOAP action, and the reply is unwrapped by
        /// jpf. Exceptions reach the caller.
        /// </summary>
        internal static string jpk(CConexaoRecife* c, string sURL, string sDadosMsg)
        {
            string text1 = null;
            Exception exception1 = null;
            string text3;
            try
            {
                // Code 0 pairs with RecepcionarLoteRps here, as 1, 4 and 2 do with the consulting,
                // cancelling and per-RPS calls below.
                sDadosMsg = Module1.jph(c, sDadosMsg, 0);
                text1 = string.Empty;
                text1 = WebPostAction.Post(sURL, "http://nfse.recife.pe.gov.br/RecepcionarLoteRps", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
                text1 = Module1.jpf(c, text1);
                text3 = text1;
            }
            catch (Exception exception2)
            {
                exception1 = exception2;
                throw exception1;
            }
            return text3;
        }
        internal static string jpl(CConexaoRecife* c, string sURL, string sDadosMsg)
        {
            string text1 = null;
            Exception exception1 = null;
            string text3;
            try
            {
                sDadosMsg = Module1.jph(c, sDadosMsg, 1);
                text1 = string.Empty;
                text1 = WebPostAction.Post(sURL, "http://nfse.recife.pe.gov.br/ConsultarLoteRps", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
                text1 = Module1.jpf(c, text1);
                // Both consultations, unlike send and cancel, also pass through jpi so that a
                // returned invoice carries its URLConsulta.
                text1 = Module1.jpi(c, text1);
                text3 = text1;
            }
            catch (Exception exception2)
            {
                exception1 = exception2;
                throw exception1;
            }
            return text3;
        }
        internal static string jpm(CConexaoRecife* c, string sURL, string sDadosMsg)
        {
            string text1 = null;
            Exception exception1 = null;
            string text3;
            try
            {
                sDadosMsg = Module1.jph(c, sDadosMsg, 4);
                text1 = string.Empty;
                text1 = WebPostAction.Post(sURL, "http://nfse.recife.pe.gov.br/CancelarNfse", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
                text1 = Module1.jpf(c, text1);
                text3 = text1;
            }
            catch (Exception exception2)
            {
                exception1 = exception2;
                throw exception1;
            }
            return text3;
        }
        internal static string jpn(CConexaoRecife* c, string sURL, string sDadosMsg)
        {
            string text1 = null;
            Exception exception1 = null;
            string text3;
            try
            {
                sDadosMsg = Module1.jph(c, sDadosMsg, 2);
                text1 = string.Empty;
                text1 = WebPostAction.Post(sURL, "http://nfse.recife.pe.gov.br/ConsultarNfsePorRps", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
                text1 = Module1.jpf(c, text1);
                text1 = Module1.jpi(c, text1);
                text3 = text1;
            }
            catch (Exception exception2)
            {
                exception1 = exception2;
                throw exception1;
            }
            return text3;
        }

        /// <summary>
        /// Names the element that holds the cancellation timestamp for this city. Rio de Janeiro
        /// and Salvador use the same name, while São Fidelis returns "DataHora".
        /// </summary>
        internal static string jpr(CConexaoRioDasOstras* c)
        {
            return "DataHoraCancelamento";
        }
        internal static void jps(CConexaoRioDasOstras* c, XmlElement eCabec)
        {
            if (eCabec != null)
            {
                eCabec.SetAttribute("xmlns", Module1.hdx((CConexaoNFSeBase*)c));
            }
        }
        /// <summary>
        /// For example, lote number "15" gives Id="Lote_15". A null element is ignored.
        /// </summary>
        internal static void jpt(CConexaoRioDasOstras* c, XmlElement eLote, string sNumLote)
        {
            if (eLote != null)
            {
                eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            }
        }
        /// <summary>
        /// Builds the public invoice link from three values. InscricaoMunicipal is read under
        /// IdentificacaoPrestador, and Numero and CodigoVerificacao are read under InfNfse. Hyphens
        /// are dropped from the verification code.
        /// </summary>
        internal static string jpu(CConexaoRioDasOstras* c, XmlDocument docXML)
        {
            XmlNode node1 = Module1.jjb((CConexaoNFSeBase*)c, "InscricaoMunicipal", docXML, 0, "IdentificacaoPrestador", true);
            XmlNode node2 = Module1.jjb((CConexaoNFSeBase*)c, "Numero", docXML, 0, "InfNfse", true);
            XmlNode node3 = Module1.jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", docXML, 0, "InfNfse", true);
            return string.Format("https://spe.riodasostras.rj.gov.br/nfse/nfse.aspx?ccm={0}&nf={1}&cod={2}", node1.InnerText, node2.InnerText, node3.InnerText.Replace("-", ""));
        }
        internal static string jpv(CConexaoRioDasOstras* c, string sURL, string sDadosMsg)
        {
            // cAmbiente is static and shared by every RioDasOstras instance, so it is overwritten
            // from this connection before each client is created and configured by jiz.
            NFSeWebService.RJ.RioDasOstras.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
            NFSeWebService.RJ.RioDasOstras service1 = new NFSeWebService.RJ.RioDasOstras();
            Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
            return service1.RecepcionarLoteRps(sDadosMsg);
        }
        internal static string jpw(CConexaoRioDasOstras* c, string sURL, string sDadosMsg)
        {
            NFSeWebService.RJ.RioDasOstras.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
            NFSeWebService.RJ.RioDasOstras service1 = new NFSeWebService.RJ.RioDasOstras();
            Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
            return service1.ConsultarLoteRps(sDadosMsg);
        }
        internal static string jpy(CConexaoRioDasOstras* c, string sURL, string sDadosMsg)
        {
            NFSeWebService.RJ.RioDasOstras.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
            NFSeWebService.RJ.RioDasOstras service1 = new NFSeWebService.RJ.RioDasOstras();
            Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
            return service1.CancelarNfse(sDadosMsg);
        }
        internal static string jpz(CConexaoRioDasOstras* c, string sURL, string sDadosMsg)
        {
            NFSeWebService.RJ.RioDasOstras.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
            NFSeWebService.RJ.RioDasOstras service1 = new NFSeWebService.RJ.RioDasOstras();
            Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
            return service1.ConsultarNfsePorRps(sDadosMsg);
        }

        internal static string jqf(CConexaoRioDeJaneiro* c)
        {
            return "DataHoraCancelamento";
        }
        internal static void jqg(CConexaoRioDeJaneiro* c, XmlElement eCabec)
        {
            if (eCabec != null)
            {
                eCabec.SetAttribute("xmlns", Module1.hdx((CConexaoNFSeBase*)c));
            }
        }
        internal static void jqh(CConexaoRioDeJaneiro* c, XmlElement eLote, string sNumLote)
        {
            if (eLote != null)
            {
                eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            }
        }
        /// <summary>
        /// Picks the link host by environment: only an nfo result of 1 selects the first host, and
        /// every other value falls through to the homologation host.
        /// </summary>
        internal static string jqi(CConexaoRioDeJaneiro* c, XmlDocument docXML)
        {
            XmlNode node1 = Module1.jjb((CConexaoNFSeBase*)c, "InscricaoMunicipal", docXML, 0, "IdentificacaoPrestador", true);
            XmlNode node2 = Module1.jjb((CConexaoNFSeBase*)c, "Numero", docXML, 0, "InfNfse", true);
            XmlNode node3 = Module1.jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", docXML, 0, "InfNfse", true);

            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 1)
            {
                return string.Format("https://notacarioca.rio.gov.br/nfse.aspx?ccm={0}&nf={1}&cod={2}", node1.InnerText, node2.InnerText, node3.InnerText.Replace("-", ""));
            }
            return string.Format("https://homologacao.notacarioca.rio.gov.br/nfse.aspx?ccm={0}&nf={1}&cod={2}", node1.InnerText, node2.InnerText, node3.InnerText.Replace("-", ""));
        }
        /// <summary>
        /// Same pattern as the Rio das Ostras calls, using the shared static
        /// RioDeJaneiro.cAmbiente.
        /// </summary>
        internal static string jqj(CConexaoRioDeJaneiro* c, string sURL, string sDadosMsg)
        {
            NFSeWebService.RJ.RioDeJaneiro.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
            NFSeWebService.RJ.RioDeJaneiro service1 = new NFSeWebService.RJ.RioDeJaneiro();
            Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
            return service1.RecepcionarLoteRps(sDadosMsg);
        }
        internal static string jqk(CConexaoRioDeJaneiro* c, string sURL, string sDadosMsg)
        {
            NFSeWebService.RJ.RioDeJaneiro.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
            NFSeWebService.RJ.RioDeJaneiro service1 = new NFSeWebService.RJ.RioDeJaneiro();
            Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
            return service1.ConsultarLoteRps(sDadosMsg);
        }
        internal static string jqm(CConexaoRioDeJaneiro* c, string sURL, string sDadosMsg)
        {
            NFSeWebService.RJ.RioDeJaneiro.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
            NFSeWebService.RJ.RioDeJaneiro service1 = new NFSeWebService.RJ.RioDeJaneiro();
            Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
            return service1.CancelarNfse(sDadosMsg);
        }
        internal static string jqn(CConexaoRioDeJaneiro* c, string sURL, string sDadosMsg)
        {
            NFSeWebService.RJ.RioDeJaneiro.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392));
            NFSeWebService.RJ.RioDeJaneiro service1 = new NFSeWebService.RJ.RioDeJaneiro();
            Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
            return service1.ConsultarNfsePorRps(sDadosMsg);
        }

        internal static string jqt(CConexaoSalvador* c)
        {
            return "DataHoraCancelamento";
        }
        internal static void jqu(CConexaoSalvador* c, XmlElement eCabec)
        {
            if (eCabec != null)
            {
                eCabec.SetAttribute("xmlns", Module1.hdx((CConexaoNFSeBase*)c));
            }
        }
        /// <summary>
        /// Salvador uses a lowercase "id" attribute, whereas the other cities here set "Id".
        /// </summary>
        internal static void jqv(CConexaoSalvador* c, XmlElement eLote, string sNumLote)
        {
            if (eLote != null)
            {
                eLote.SetAttribute("id", string.Format("Lote_{0}", sNumLote));
            }
        }
        /// <summary>
        /// Unlike the other link builders, this one keeps any hyphens in the verification code.
        /// </summary>
        internal static string jqw(CConexaoSalvador* c, XmlDocument docXML)
        {
            XmlNode node1 = Module1.jjb((CConexaoNFSeBase*)c, "InscricaoMunicipal", docXML, 0, "IdentificacaoPrestador", true);
            XmlNode node2 = Module1.jjb((CConexaoNFSeBase*)c, "Numero", docXML, 0, "InfNfse", true);
            XmlNode node3 = Module1.jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", docXML, 0, "InfNfse", true);
            return string.Format("https://nfse.salvador.ba.gov.br/site/contribuinte/nota/notaprint.aspx?inscricao={0}&nf={1}&verificacao={2}", node1.InnerText, node2.InnerText, node3.InnerText);
        }
        /// <summary>
        /// Each Salvador operation chooses between the _Hom and _Pro generated clients: an nfo
        /// result of 2 uses _Hom, and any other value uses _Pro. Both clients are configured by jiz
        /// with the same sURL.
        /// </summary>
        internal static string jqx(CConexaoSalvador* c, string sURL, string sDadosMsg)
        {
            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
            {
                selrovia.Salvador_EnvioLoteRPS_Hom.EnvioLoteRPS service1 = new selrovia.Salvador_EnvioLoteRPS_Hom.EnvioLoteRPS();
                Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
                return service1.EnviarLoteRPS(sDadosMsg);
            }
            selrovia.Salvador_EnvioLoteRPS_Pro.EnvioLoteRPS service2 = new selrovia.Salvador_EnvioLoteRPS_Pro.EnvioLoteRPS();
            Module1.jiz((CConexaoNFSeBase*)c, service2, sURL);
            return service2.EnviarLoteRPS(sDadosMsg);
        }
        internal static string jqy(CConexaoSalvador* c, string sURL, string sDadosMsg)
        {
            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
            {
                selrovia.Salvador_ConsultaLoteRPS_Hom.ConsultaLoteRPS service1 = new selrovia.Salvador_ConsultaLoteRPS_Hom.ConsultaLoteRPS();
                Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
                return service1.ConsultarLoteRPS(sDadosMsg);
            }
            selrovia.Salvador_ConsultaLoteRPS_Pro.ConsultaLoteRPS service2 = new selrovia.Salvador_ConsultaLoteRPS_Pro.ConsultaLoteRPS();
            Module1.jiz((CConexaoNFSeBase*)c, service2, sURL);
            return service2.ConsultarLoteRPS(sDadosMsg);
        }
        internal static string jqz(CConexaoSalvador* c, string sURL, string sDadosMsg)
        {
            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
            {
                selrovia.Salvador_ConsultaNfsePorRPS_Hom.ConsultaNfseRPS service1 = new selrovia.Salvador_ConsultaNfsePorRPS_Hom.ConsultaNfseRPS();
                Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
                return service1.ConsultarNfseRPS(sDadosMsg);
            }
            selrovia.Salvador_ConsultaNfsePorRPS_Pro.ConsultaNfseRPS service2 = new selrovia.Salvador_ConsultaNfsePorRPS_Pro.ConsultaNfseRPS();
            Module1.jiz((CConexaoNFSeBase*)c, service2, sURL);
            return service2.ConsultarNfseRPS(sDadosMsg);
        }
        /// <summary>
        /// Asks for the processing status of a lote, using the same environment switch as the other
        /// Salvador calls.
        /// </summary>
        internal static string jra(CConexaoSalvador* c, string sURL, string sDadosMsg)
        {
            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
            {
                selrovia.Salvador_ConsultaSituacaoLoteRps_Hom.ConsultaSituacaoLoteRPS service1 = new selrovia.Salvador_ConsultaSituacaoLoteRps_Hom.ConsultaSituacaoLoteRPS();
                Module1.jiz((CConexaoNFSeBase*)c, service1, sURL);
                return service1.ConsultarSituacaoLoteRPS(sDadosMsg);
            }
            selrovia.Salvador_ConsultaSituacaoLoteRps_Pro.ConsultaSituacaoLoteRPS service2 = new selrovia.Salvador_ConsultaSituacaoLoteRps_Pro.ConsultaSituacaoLoteRPS();
            Module1.jiz((CConexaoNFSeBase*)c, service2, sURL);
            return service2.ConsultarSituacaoLoteRPS(sDadosMsg);
        }

        /// <summary>
        /// Same contract as joa. Homologation is refused, and the returned object must be passed to
        /// jri through jrm.
        /// </summary>
        internal static SoapHttpClientProtocol jrh(CConexaoSantaMaria* c)
        {
            if (Module1.nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2)
            {
                throw new CNFSAUTOException("Não existe ambiente de homologação para esta prefeitura.");
            }
            return new selrovia.SantaMaria_Pro.Servicos();
        }
        /// <summary>
        /// Each wrapper casts to the Santa Maria Servicos type and fails on a client from any other
        /// factory.
        /// </summary>
        internal static string jri(CConexaoSantaMaria* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
        {
            return ((selrovia.SantaMaria_Pro.Servicos)Service).RecepcionarLoteRps(sMensagemEnvio);
        }
        internal static string jrj(CConexaoSantaMaria* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
        {
            return ((selrovia.SantaMaria_Pro.Servicos)Service).ConsultarLoteRps(sMensagemEnvio);
        }
        internal static string jrk(CConexaoSantaMaria* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
        {
            return ((selrovia.SantaMaria_Pro.Servicos)Service).ConsultaNFSePorRPS(sMensagemEnvio);
        }
        internal static string jrl(CConexaoSantaMaria* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
        {
            return ((selrovia.SantaMaria_Pro.Servicos)Service).CancelarNfse(sMensagemEnvio);
        }
        internal static string jrm(CConexaoSantaMaria* c, SoapHttpClientProtocol Service, string sMensagemEnvio)
        {
            return ((selrovia.SantaMaria_Pro.Servicos)Service).ConsultarUrlVisualizacaoNfse(sMensagemEnvio);
        }

        /// <summary>
        /// Returns a slash-separated element path under which the RPS identification is located for
        /// São Fidelis.
        /// </summary>
        internal static string jrp(CConexaoSaoFidelis* c)
        {
            return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
        }
        /// <summary>
        /// Returns a fixed pair of codes for this city.
        /// </summary>
        internal static string[] jrq(CConexaoSaoFidelis* c)
        {
            return new string[] { "A31", "A32" };
        }
        internal static string jru(CConexaoSaoFidelis* c)
        {
            return "DataHora";
        }
        /// <summary>
        /// Sets the default namespace, the version from hgn and the dsig namespace declaration.
        /// There is no null check, so a null eCabec throws.
        /// </summary>
        internal static void jrv(CConexaoSaoFidelis* c, XmlElement eCabec)
        {
            eCabec.SetAttribute("xmlns", Module1.hdx((CConexaoNFSeBase*)c));
            eCabec.SetAttribute("versao", Module1.hgn((CConexaoNFSeBase*)c));
            eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
        }
        /// <summary>
        /// Sets Id as "Lote_" plus the lote number and takes versao from hfc, which is distinct
        /// from the hgn value used for the header.
        /// </summary>
        internal static void jrw(CConexaoSaoFidelis* c, XmlElement eLote, string sNumLote)
        {
            if (eLote != null)
            {
                eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
                eLote.SetAttribute("versao", Module1.hfc((CConexaoNFSeBase*)c));
            }
        }
     

}
