/*
 * Implements the per-connection NFSe steps for CConexaoIPMBase, CConexaoItajai,
 * CConexaoJuizDeFora, CConexaoMacae and CConexaoNatal, plus shared XML lookups and routines that
 * read and write raw memory at fixed offsets. For CConexaoIPMBase, jfg turns an RPS file into a
 * CONTROL file, and jfh sends the batch once and records the reply's note fields or errors there.
 * jfk queries a note and copies its fields or up to ten errors into a status record, and jfm adds
 * provider data to a successful reply. The other connections set root attributes and pass each
 * operation to a generated proxy or, for CConexaoJuizDeFora, a SOAP envelope from jhe.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Net;
using System.Web.Services.Protocols;

internal unsafe partial class Module1
{
    internal static int jfg(CConexaoIPMBase* c, String sArquivo)
    {
        int result = 0;
        File.Open(sArquivo, FileMode.Open).Close();
        string sourcePath = sArquivo;
        // Every "RPS" in the path becomes "CONTROL"; a path without RPS maps to itself and is
        // refused.
        string path = sArquivo.Replace("RPS", "CONTROL");
        if (path == sArquivo)
        {
            throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
        }
        // An existing control file means the RPS was taken in before, so only the RPS file is
        // deleted.
        if (File.Exists(path))
        {
            File.Delete(sArquivo);
            return 0;
        }
        XmlDocument xmlDocument = new XmlDocument();
        try
        {
            // Parsed before the control file exists, so malformed XML leaves the RPS file in place
            // and creates nothing.
            xmlDocument.Load(sArquivo);
        }
        catch (Exception ex)
        {
            throw new CNFSAUTOException(string.Format("Arquivo Xml não é bem-formado ou há algum problema desconhcido.\n{0}", (object)ex.Message), -2147216614);
        }
        // Writes only the five empty status elements. The RPS root is added next directly under
        // LoteInfo, with no Lote/ListaRps wrapper.
        XmlTextWriter xmlTextWriter = new XmlTextWriter(path, global::System.Text.Encoding.UTF8);
        xmlTextWriter.Formatting = Formatting.Indented;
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
        xmlTextWriter.WriteEndElement();
        xmlTextWriter.Flush();
        xmlTextWriter.Close();
        XmlDocument controlDocument = new XmlDocument();
        controlDocument.Load(path);
        // If nan finds no LoteInfo, the file is saved without the RPS. Either way, the RPS file is
        // deleted only after the save.
        XmlNode lote = Module1.nan("LoteInfo", controlDocument, 0, string.Empty);
        if (lote != null)
            lote.AppendChild(controlDocument.ImportNode(xmlDocument.DocumentElement, true));
        controlDocument.Save(path);
        File.Delete(sourcePath);
        return result;
    }

    internal static int jfh(CConexaoIPMBase* c, String sArquivo)
    {
        // When the int 388 bytes into c is nonzero and nam returns true, nothing is read or sent
        // and 1 is returned.
        if (*(int*)((byte*)c + 388) != 0 && Module1.nam())
            return 1;
        string controlPath = sArquivo;
        XmlDocument controlDocument = new XmlDocument();
        try
        {
            // Everything runs inside try so that, whenever the file exists, the finally below
            // hands the document in its current state to naq, even when an exception is on its way
            // out.
            File.Open(sArquivo, FileMode.Open).Close();
            controlDocument.Load(sArquivo);
            // jjb turns a missing root into a CNFSAUTOException; a root other than LoteInfo is
            // refused too.
            XmlNode rootNode = Module1.jjb((CConexaoNFSeBase*)c, (XmlNode)controlDocument.DocumentElement);
            if (rootNode.LocalName != "LoteInfo")
                throw new CNFSAUTOException("Elemento raiz do arquivo de controle informado está incorreto", -2147467259);
            XmlNode sentNode = controlDocument.SelectSingleNode("/LoteInfo/ConseguiuEnviarLote");
            // A control file without ConseguiuEnviarLote gets an empty one and 1 is returned
            // without sending; the finally still passes the changed document to naq.
            if (sentNode == null)
            {
                rootNode.AppendChild((XmlNode)controlDocument.CreateElement("ConseguiuEnviarLote"));
                return 1;
            }
            // Any text other than "1", such as the empty element jfg writes, means the batch is
            // still to be sent. Once it holds "1", a repeated call goes straight to the finally
            // and returns 0.
            if (sentNode.InnerText != "1")
            {
                // jfc builds the request from the control file and jit sends it; an empty or null
                // reply throws before the flag changes.
                string query = Module1.jfc(c, sArquivo);
                string response = Module1.jit((CConexaoNFSeBase*)c, query);
                if (string.IsNullOrEmpty(response))
                    throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", -2147467259);
                response = response.Trim();
                // The flag is set as soon as a non-empty reply arrives, before the reply is
                // checked. Even a reply refused below as not plausible therefore leaves "1" in the
                // document given to naq.
                sentNode.InnerText = "1";
                XmlDocument doc = new XmlDocument();
                bool isXml = true;
                try
                {
                    doc.LoadXml(response);
                }
                catch (Exception)
                {
                    isXml = false;
                }
                if (isXml)
                {
                    if (doc.DocumentElement.Name != "retorno")
                        throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", -2147467259);
                    // Each codigo is handled on its own. "00001 - Sucesso" copies the six note
                    // fields of the reply into new elements under LoteInfo, each required to exist
                    // through jjb. Any other text is added as an Erro under ErroEnvioLote.
                    foreach (XmlNode codeNode in doc.SelectNodes("/retorno/mensagem/codigo"))
                    {
                        if (codeNode.InnerText == "00001 - Sucesso")
                        {
                            XmlNode numberNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/numero_nfse"));
                            XmlNode seriesNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/serie_nfse"));
                            XmlNode dateNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/data_nfse"));
                            XmlNode timeNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/hora_nfse"));
                            XmlNode linkNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/link_nfse"));
                            XmlNode verifierNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/cod_verificador_autenticidade"));
                            Module1.jfn(c, rootNode, controlDocument, "NumeroNFSe", numberNode.InnerText);
                            Module1.jfn(c, rootNode, controlDocument, "SerieNFSe", seriesNode.InnerText);
                            Module1.jfn(c, rootNode, controlDocument, "DataNFSe", dateNode.InnerText);
                            Module1.jfn(c, rootNode, controlDocument, "HoraNFSe", timeNode.InnerText);
                            Module1.jfn(c, rootNode, controlDocument, "LinkNFSe", linkNode.InnerText);
                            Module1.jfn(c, rootNode, controlDocument, "CodigoVerificadorNFSe", verifierNode.InnerText);
                        }
                        else
                        {
                            Module1.jfo(c, controlDocument, codeNode.InnerText);
                        }
                    }
                }
                else
                {
                    Module1.jfo(c, controlDocument, response);
                }
            }
        }
        finally
        {
            if (File.Exists(controlPath))
                Module1.naq(controlDocument, controlPath);
        }
        return 0;
    }

    internal static int jfk(CConexaoIPMBase* c, String sArquivo, tagREG_STATUS_NFSE_NFPS* RegNFSeStatus)
    {
        // status is the raw start of the record; every field below is written at a fixed byte
        // offset from it.
        byte* status = (byte*)RegNFSeStatus;
        int result = 0;
        ArrayList alListaErros = new ArrayList();
        // jff builds the query and jiv sends it; an empty or null reply throws before the record
        // is touched.
        string query = Module1.jff(c, sArquivo);
        string sWebReturn = Module1.jiv((CConexaoNFSeBase*)c, query);
        if (string.IsNullOrEmpty(sWebReturn))
            throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", -2147467259);
        XmlDocument doc = new XmlDocument();
        bool isXml = true;
        try
        {
            doc.LoadXml(sWebReturn);
        }
        catch (Exception)
        {
            isXml = false;
        }
        if (isXml)
        {
            // An XML reply must have retorno as root; a reply that is not XML becomes the single
            // error text further down.
            if (doc.DocumentElement.Name != "retorno")
                throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", -2147467259);
            // Codes are read in document order. A success met before any error fills the note
            // fields and ends the loop; a code starting with 00117 clears collected errors and
            // ends it; other codes are collected, at most ten. With codes X then "00001 -
            // Sucesso", X is collected and the success is neither filled nor collected, so the
            // record ends in the error path.
            string sCodigoAceito = "00117";
            foreach (XmlNode codeNode in doc.SelectNodes("/retorno/mensagem/codigo"))
            {
                if (codeNode.InnerText == "00001 - Sucesso" && alListaErros.Count == 0)
                {
                    // Each of the six fields must exist, or jjb throws. The number goes through
                    // Convert.ToInt64, which throws on non-numeric text. Series, verifier and link
                    // are trimmed and copied by hno, hnn and hnp, and jfp fills the date-time
                    // field from the date and time nodes.
                    XmlNode numberNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/numero_nfse"));
                    XmlNode seriesNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/serie_nfse"));
                    XmlNode dateNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/data_nfse"));
                    XmlNode timeNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/hora_nfse"));
                    XmlNode linkNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/link_nfse"));
                    XmlNode verifierNode = Module1.jjb((CConexaoNFSeBase*)c, doc.SelectSingleNode("/retorno/cod_verificador_autenticidade"));
                    *(short*)(status + 2696) = 36;
                    *(sbyte*)(status + 2832) = 36;
                    *(long*)(status + 2680) = Convert.ToInt64(numberNode.InnerText);
                    Module1.hno(seriesNode.InnerText.Trim(), (a.cv*)(status + 2824));
                    Module1.hnn(verifierNode.InnerText.Trim(), (a.cu*)(status + 2772));
                    Module1.hnp(linkNode.InnerText.Trim(), (a.cw*)(status + 2833));
                    Module1.jfp(c, dateNode, timeNode, (REG_WKDMAHMSUTC*)(status + 2672));
                    break;
                }
                // IndexOf(...) == 0 means the text starts with 00117. The same two values a
                // success writes are set, without note fields, and errors gathered before are
                // dropped.
                if (codeNode.InnerText.IndexOf(sCodigoAceito) == 0)
                {
                    *(short*)(status + 2696) = 36;
                    *(sbyte*)(status + 2832) = 36;
                    alListaErros.Clear();
                    break;
                }
                // After ten errors, further codes are not collected, but the loop keeps looking
                // for a code starting with 00117.
                if (alListaErros.Count >= 10)
                    continue;
                if (codeNode.InnerText != "00001 - Sucesso")
                    alListaErros.Add((object)codeNode.InnerText);
            }
        }
        else if (alListaErros.Count < 10)
        {
            alListaErros.Add((object)sWebReturn);
        }
        if (alListaErros.Count > 0)
        {
            *(short*)(status + 2696) = 37;
            // Entries are written 264 bytes apart from offset 24: the code goes through hno at
            // eight bytes before the entry and the message through hnr at the entry. The loop
            // stops after the last collected error, so with three errors only three entries are
            // written.
            int index = 0;
            byte* errorEntry = status + 24;
            while (index < 10)
            {
                string sErro = (string)alListaErros[index];
                string sCodigo;
                string sMensagem;
                // Text is split at the first " - ": "E160 - Campo inválido" gives code E160 and
                // message Campo inválido. Text without it gets code "0" and the whole text as
                // message.
                if (sErro.Contains(" - "))
                {
                    int length = sErro.IndexOf(" - ");
                    sCodigo = sErro.Substring(0, length);
                    sMensagem = sErro.Substring(length + 3);
                }
                else
                {
                    sCodigo = "0";
                    sMensagem = sErro;
                }
                Module1.hno(sCodigo.Trim(), (a.cv*)(errorEntry - 8));
                Module1.hnr(sMensagem.Trim(), (a.ct*)errorEntry);
                ++index;
                errorEntry += 264;
                if (index >= alListaErros.Count)
                    break;
            }
        }
        // Reached by the success, 00117 and error paths alike, with the date-time field at offset
        // 2656 and false; an exception above skips it.
        Module1.ngj((REG_WKDMAHMSUTC*)(status + 2656), false);
        return result;
    }

    internal static string jfm(CConexaoIPMBase* c, string sXml)
    {
        XmlDocument xmlDocument = new XmlDocument();
        bool flag;
        try
        {
            xmlDocument.LoadXml(sXml);
            flag = true;
        }
        catch (Exception)
        {
            flag = false;
        }
        if (!flag)
            return sXml;
        XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/retorno/mensagem/codigo");
        XmlNode returnNode = xmlDocument.SelectSingleNode("/retorno");
        // Text that is not XML was returned unchanged above and never reaches jfe. On the first
        // "00001 - Sucesso" code, the values of jew and jex are appended under retorno once. jfe
        // runs either way before InnerXml is returned.
        foreach (XmlNode codeNode in xmlNodeList)
        {
            if (codeNode.InnerText == "00001 - Sucesso")
            {
                Module1.jfn(c, returnNode, xmlDocument, "RazaoSocialPrestador", Module1.jew(c));
                Module1.jfn(c, returnNode, xmlDocument, "InscricaoMunicipalPrestador", Module1.jex(c));
                break;
            }
        }
        Module1.jfe(c, xmlDocument);
        return xmlDocument.InnerXml;
    }

    internal static bool jfn(CConexaoIPMBase* c, XmlNode node, XmlDocument doc, String sElementTag, String sElementValue)
    {
        // Always returns true. The value goes in as a text node, so markup characters in it are
        // escaped when the document is written, and the element becomes the last child of node.
        XmlElement element = doc.CreateElement(sElementTag);
        element.AppendChild((XmlNode) doc.CreateTextNode(sElementValue));
        node.AppendChild((XmlNode) element);
        return true;
    }

    internal static bool jfo(CConexaoIPMBase* c, XmlDocument docLote, String sElementValue)
    {
        // ErroEnvioLote is created under LoteInfo on first use, and each call appends one Erro, so
        // repeated calls keep errors in call order. A document without LoteInfo makes jjb throw.
        XmlNode errorsNode = docLote.SelectSingleNode("/LoteInfo/ErroEnvioLote");
        if (errorsNode == null)
        {
            XmlElement newErrorsNode = docLote.CreateElement("ErroEnvioLote");
            Module1.jjb((CConexaoNFSeBase*)c, docLote.SelectSingleNode("/LoteInfo")).AppendChild(newErrorsNode);
            errorsNode = docLote.SelectSingleNode("/LoteInfo/ErroEnvioLote");
            if (errorsNode == null)
                return false;
        }
        XmlNode element = (XmlNode) docLote.CreateElement("Erro");
        element.AppendChild((XmlNode) docLote.CreateTextNode(sElementValue));
        errorsNode.AppendChild(element);
        return true;
    }

    internal static string jfw(CConexaoItajai* c)
    {
        return "DataHoraCancelamento";
    }

    internal static void jfx(CConexaoItajai* c, XmlElement eCabec)
    {
        if (eCabec == null)
            return;
        eCabec.SetAttribute("xmlns", Module1.hdx((CConexaoNFSeBase*) c));
    }

    internal static void jfy(CConexaoItajai* c, XmlElement eLote, string sNumLote)
    {
        if (eLote == null)
            return;
        // The id is "Lote_" plus the batch number, e.g. 15 gives Lote_15, and versao comes from
        // hfc. This attribute is lowercase id, while jgp and jhm write Id.
        eLote.SetAttribute("id", string.Format("Lote_{0}", (object) sNumLote));
        eLote.SetAttribute("versao", Module1.hfc((CConexaoNFSeBase*) c));
    }

    internal static string jga(CConexaoItajai* c, XmlDocument docXML)
    {
        // A LinkVisualizacaoNfse under InfNfse is returned as is. Otherwise a consultation URL is
        // built from the provider Cnpj, Numero minus its first four characters (123456789 gives
        // 56789) and CodigoVerificacao, each of which must exist or jjb throws.
        XmlNode xmlNode = Module1.jjc((CConexaoNFSeBase*) c, "LinkVisualizacaoNfse", docXML, 0, "InfNfse");
        if (xmlNode != null)
            return xmlNode.InnerText;
        string cnpj = Module1.jjb((CConexaoNFSeBase*) c, "Cnpj", docXML, 0, "IdentificacaoPrestador", true).InnerText;
        string numero = Module1.jjb((CConexaoNFSeBase*) c, "Numero", docXML, 0, "InfNfse", true).InnerText.Substring(4);
        string codigoVerificacao = Module1.jjb((CConexaoNFSeBase*) c, "CodigoVerificacao", docXML, 0, "InfNfse", true).InnerText;
        return string.Format("https://nfse.itajai.sc.gov.br/jsp/nfs/nfp/externo/consulta.jsp?cnpj_cpf={0}&numero={1}&chave_validacao={2}", (object) cnpj, (object) numero, (object) codigoVerificacao);
    }

    internal static string jgc(CConexaoItajai* c, string sURL, string sDadosMsg)
    {
        // nfo reads a value from the structure 1392 bytes into c; 2 selects the Itajai_Hom proxy
        // and any other value selects Itajai_Pro. jiz sets the proxy up with sURL before the call,
        // and the reply is returned unchanged.
        if (Module1.nfo((CWKDadosDF_MestreNFSe*) ((byte*) c + 1392)) == 2)
        {
            selrovia.Itajai_Hom.ServicesService servicesService = new selrovia.Itajai_Hom.ServicesService();
            Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) servicesService, sURL);
            return servicesService.RecepcionarLoteRps(sDadosMsg);
        }
        selrovia.Itajai_Pro.ServicesService productionService = new selrovia.Itajai_Pro.ServicesService();
        Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) productionService, sURL);
        return productionService.RecepcionarLoteRps(sDadosMsg);
    }

    internal static string jge(CConexaoItajai* c, string sURL, string sDadosMsg)
    {
        // Same choice of proxy as jgc; jgg and jgi follow it for ConsultarNfsePorRps and
        // CancelarNfse.
        if (Module1.nfo((CWKDadosDF_MestreNFSe*) ((byte*) c + 1392)) == 2)
        {
            selrovia.Itajai_Hom.ServicesService servicesService = new selrovia.Itajai_Hom.ServicesService();
            Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) servicesService, sURL);
            return servicesService.ConsultarLoteRps(sDadosMsg);
        }
        selrovia.Itajai_Pro.ServicesService productionService = new selrovia.Itajai_Pro.ServicesService();
        Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) productionService, sURL);
        return productionService.ConsultarLoteRps(sDadosMsg);
    }

    internal static string jgg(CConexaoItajai* c, string sURL, string sDadosMsg)
    {
        if (Module1.nfo((CWKDadosDF_MestreNFSe*) ((byte*) c + 1392)) == 2)
        {
            selrovia.Itajai_Hom.ServicesService servicesService = new selrovia.Itajai_Hom.ServicesService();
            Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) servicesService, sURL);
            return servicesService.ConsultarNfsePorRps(sDadosMsg);
        }
        selrovia.Itajai_Pro.ServicesService productionService = new selrovia.Itajai_Pro.ServicesService();
        Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) productionService, sURL);
        return productionService.ConsultarNfsePorRps(sDadosMsg);
    }

    internal static string jgi(CConexaoItajai* c, string sURL, string sDadosMsg)
    {
        if (Module1.nfo((CWKDadosDF_MestreNFSe*) ((byte*) c + 1392)) == 2)
        {
            selrovia.Itajai_Hom.ServicesService servicesService = new selrovia.Itajai_Hom.ServicesService();
            Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) servicesService, sURL);
            return servicesService.CancelarNfse(sDadosMsg);
        }
        selrovia.Itajai_Pro.ServicesService productionService = new selrovia.Itajai_Pro.ServicesService();
        Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) productionService, sURL);
        return productionService.CancelarNfse(sDadosMsg);
    }

    internal static string jgo(CConexaoJuizDeFora* c)
    {
        return "DataHora";
    }

    internal static void jgp(CConexaoJuizDeFora* c, XmlElement eLote, string sNumLote)
    {
        if (eLote == null)
            return;
        // Capital Id, built as Lote_ plus the batch number, with versao from hfc.
        eLote.SetAttribute("Id", string.Format("Lote_{0}", (object) sNumLote));
        eLote.SetAttribute("versao", Module1.hfc((CConexaoNFSeBase*) c));
    }

    internal static void jgq(CConexaoJuizDeFora* c, XmlElement eCabec)
    {
        // eCabec must not be null, as nothing checks it. Besides xmlns from hdx, it declares the
        // xsd and dsig prefixes and takes versao from hgn.
        eCabec.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
        eCabec.SetAttribute("xmlns", Module1.hdx((CConexaoNFSeBase*) c));
        eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
        eCabec.SetAttribute("versao", Module1.hgn((CConexaoNFSeBase*) c));
    }

    internal static string jgr(CConexaoJuizDeFora* c, string sMensagemXml, int iEnum, string* sCabecalhoMsg)
    {
        // When nfo gives 2, every "nfseserv" in the message becomes "homologacao". jgt, jgv, jgz
        // and jhb call this with 0, 1, 7 and 2 and a null header pointer.
        if (Module1.nfo((CWKDadosDF_MestreNFSe*) ((byte*) c + 1392)) == 2)
            sMensagemXml = sMensagemXml.Replace("nfseserv", "homologacao");
        return sMensagemXml;
    }

    internal static string jgt(CConexaoJuizDeFora* c, string sDadosMsg)
    {
        return Module1.jgr(c, sDadosMsg, 0, null);
    }

    internal static string jgu(CConexaoJuizDeFora* c, string sURL, string sDadosMsg)
    {
        // The code 0 passed to jhe and jgs must match this operation's SOAP action; jgw, jgy, jha
        // and jhc repeat the pattern with 1, 4, 7 and 2.
        sDadosMsg = Module1.jhe(c, sDadosMsg, (ushort) 0);
        string response = WebPostAction.Post(sURL, "http://www.fintel.com.br/WebService/RecepcionarLoteRps", sDadosMsg, (CConexaoNFSeBase*) c, true, false, false);
        return Module1.jgs(c, response, (ushort) 0);
    }

    internal static string jgv(CConexaoJuizDeFora* c, string sDadosMsg)
    {
        return Module1.jgr(c, sDadosMsg, 1, null);
    }

    internal static string jgw(CConexaoJuizDeFora* c, string sURL, string sDadosMsg)
    {
        sDadosMsg = Module1.jhe(c, sDadosMsg, (ushort) 1);
        string response = WebPostAction.Post(sURL, "http://www.fintel.com.br/WebService/ConsultarLoteRps", sDadosMsg, (CConexaoNFSeBase*) c, true, false, false);
        return Module1.jgs(c, response, (ushort) 1);
    }

    internal static string jgy(CConexaoJuizDeFora* c, string sURL, string sDadosMsg)
    {
        sDadosMsg = Module1.jhe(c, sDadosMsg, (ushort) 4);
        string response = WebPostAction.Post(sURL, "http://www.fintel.com.br/WebService/CancelarNfse", sDadosMsg, (CConexaoNFSeBase*) c, true, false, false);
        return Module1.jgs(c, response, (ushort) 4);
    }

    internal static string jgz(CConexaoJuizDeFora* c, string sDadosMsg)
    {
        return Module1.jgr(c, sDadosMsg, 7, null);
    }

    internal static string jha(CConexaoJuizDeFora* c, string sURL, string sDadosMsg)
    {
        sDadosMsg = Module1.jhe(c, sDadosMsg, (ushort) 7);
        string response = WebPostAction.Post(sURL, "http://www.fintel.com.br/WebService/SubstituirNfse", sDadosMsg, (CConexaoNFSeBase*) c, true, false, false);
        return Module1.jgs(c, response, (ushort) 7);
    }

    internal static string jhb(CConexaoJuizDeFora* c, string sDadosMsg)
    {
        return Module1.jgr(c, sDadosMsg, 2, null);
    }

    internal static string jhc(CConexaoJuizDeFora* c, string sURL, string sDadosMsg)
    {
        sDadosMsg = Module1.jhe(c, sDadosMsg, (ushort) 2);
        string response = WebPostAction.Post(sURL, "http://www.fintel.com.br/WebService/ConsultarNfsePorRps", sDadosMsg, (CConexaoNFSeBase*) c, true, false, false);
        return Module1.jgs(c, response, (ushort) 2);
    }

    internal static string jhe(CConexaoJuizDeFora* c, string sDadosMsg, ushort iTipoRequest)
    {
        // Codes map as 0 RecepcionarLoteRps, 1 ConsultarLoteRps, 2 ConsultarNfsePorRps, 4
        // CancelarNfse and 7 SubstituirNfse; any other code leaves operation empty.
        string operation = string.Empty;
        string header = Module1.isn((CConexaoAbrasf200*) c);
        switch (iTipoRequest)
        {
            case 0:
                operation = "RecepcionarLoteRps";
                break;
            case 1:
                operation = "ConsultarLoteRps";
                break;
            case 2:
                operation = "ConsultarNfsePorRps";
                break;
            case 4:
                operation = "CancelarNfse";
                break;
            case 7:
                operation = "SubstituirNfse";
                break;
        }
        // Only this exact declaration is removed, since the message goes inside CDATA in an
        // envelope with its own declaration. The header from isn goes into cabecalho the same way.
        sDadosMsg = sDadosMsg.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
        return string.Format("<?xml version=\"1.0\" encoding=\"UTF-8\"?><soapenv:Envelope xmlns:web=\"http://www.fintel.com.br/WebService\" xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body><web:{2}><web:cabecalho><![CDATA[{0}]]></web:cabecalho><web:xml><![CDATA[{1}]]></web:xml></web:{2}></soapenv:Body></soapenv:Envelope>", (object) header, (object) sDadosMsg, (object) operation);
    }

    internal static string jhk(CConexaoMacae* c)
    {
        return "DataHora";
    }

    internal static void jhl(CConexaoMacae* c, XmlElement eCabec)
    {
        if (eCabec == null)
            return;
        eCabec.SetAttribute("xmlns", Module1.hdx((CConexaoNFSeBase*) c));
    }

    internal static void jhm(CConexaoMacae* c, XmlElement eLote, string sNumLote)
    {
        if (eLote == null)
            return;
        // Only Id is set here; no versao is written for this connection.
        eLote.SetAttribute("Id", string.Format("Lote_{0}", (object) sNumLote));
    }

    internal static string jhn(CConexaoMacae* c, string sURL, string sDadosMsg)
    {
        // cAmbiente is assigned on the type, not on an instance, so every Macae object sees the
        // value from the last of these calls. It is set before the proxy is created.
        NFSeWebService.RJ.Macae.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*) ((byte*) c + 1392));
        NFSeWebService.RJ.Macae macae = new NFSeWebService.RJ.Macae();
        Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) macae, sURL);
        return macae.RecepcionarLoteRps(sDadosMsg);
    }

    internal static string jho(CConexaoMacae* c, string sURL, string sDadosMsg)
    {
        NFSeWebService.RJ.Macae.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*) ((byte*) c + 1392));
        NFSeWebService.RJ.Macae macae = new NFSeWebService.RJ.Macae();
        Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) macae, sURL);
        return macae.ConsultarLoteRps(sDadosMsg);
    }

    internal static string jhp(CConexaoMacae* c, string sURL, string sDadosMsg)
    {
        NFSeWebService.RJ.Macae.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*) ((byte*) c + 1392));
        NFSeWebService.RJ.Macae macae = new NFSeWebService.RJ.Macae();
        Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) macae, sURL);
        return macae.ConsultarSituacaoLoteRps(sDadosMsg);
    }

    internal static string jhq(CConexaoMacae* c, string sURL, string sDadosMsg)
    {
        NFSeWebService.RJ.Macae.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*) ((byte*) c + 1392));
        NFSeWebService.RJ.Macae macae = new NFSeWebService.RJ.Macae();
        Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) macae, sURL);
        return macae.ConsultarNfsePorRps(sDadosMsg);
    }

    internal static string jhs(CConexaoMacae* c, string sURL, string sDadosMsg)
    {
        NFSeWebService.RJ.Macae.cAmbiente = Module1.nfo((CWKDadosDF_MestreNFSe*) ((byte*) c + 1392));
        NFSeWebService.RJ.Macae macae = new NFSeWebService.RJ.Macae();
        Module1.jiz((CConexaoNFSeBase*) c, (System.Web.Services.Protocols.SoapHttpClientProtocol) macae, sURL);
        return macae.CancelarNfse(sDadosMsg);
    }

    /// <summary>
    /// This connection sets no attributes on header or batch, and jia gives an empty tag name.
    /// </summary>
    internal static void jhy(CConexaoNatal* c, XmlElement eCabec)
    {
    }

    internal static void jhz(CConexaoNatal* c, XmlElement eLote, string sNumLote)
    {
    }

    internal static string jia(CConexaoNatal* c)
    {
        return "";
    }

    internal static void jig()
    {
        // jig, jih, jii and jij each copy one current ServicePointManager setting into a static
        // field of Module1: cyq, cyo, cym and cyk.
        Module1.cyq = ServicePointManager.Expect100Continue;
    }

    internal static void jih()
    {
        Module1.cyo = ServicePointManager.MaxServicePointIdleTime;
    }

    internal static void jii()
    {
        Module1.cym = ServicePointManager.MaxServicePoints;
    }

    internal static void jij()
    {
        Module1.cyk = ServicePointManager.SecurityProtocol;
    }

    internal static void jim(std.dv* c)
    {
        Module1.nfr((ATL.v*) ((byte*) c + 4));
    }

    internal static void jiq(CConexaoNFSeBase* c)
    {
        SecurityProtocolType protocol;
        // On OS version 6.1 only Tls is chosen. On any other version Tls is the default, widened
        // to Tls, Tls11 and Tls12 when nak returns true.
        if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
        {
            protocol = SecurityProtocolType.Tls;
        }
        else
        {
            protocol = SecurityProtocolType.Tls;
            if (Module1.nak())
                protocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }
        // Stored in cyk, the field jij fills from ServicePointManager, so whichever runs last sets
        // it; nothing here assigns ServicePointManager itself.
        Module1.cyk = protocol;
        // The structure 392 bytes into c goes to njx and njw, whose results land in cys and cyq;
        // cyq is the field jig also fills.
        CConexaoNFSeBase* conexaoNfseBasePtr = (CConexaoNFSeBase*) ((byte*) c + 392);
        Module1.cys = Module1.njx((CWKDadosDF_RaizNFSeLeOut*) conexaoNfseBasePtr);
        Module1.cyq = Module1.njw((CWKDadosDF_RaizNFSeLeOut*) conexaoNfseBasePtr);
    }

    internal static XmlNode jjb(CConexaoNFSeBase* c, XmlNode node)
    {
        // Passes a node through and turns null into a CNFSAUTOException, so callers can demand a
        // selected node in one call.
        if (node == null)
            throw new CNFSAUTOException("Não foi possível encontrar o elemento raiz do arquivo de controle", -2147467259);
        return node;
    }

    internal static XmlNode jjb(CConexaoNFSeBase* c, string str, XmlDocument doc, int index, string strParent, bool bExceptIfNoExists)
    {
        XmlNode xmlNode = Module1.nan(str, doc, index, strParent);
        // When nan finds no index-th str under strParent and bExceptIfNoExists is set, the message
        // names the element, its position and the document's root; otherwise null is returned.
        if (xmlNode == null && bExceptIfNoExists)
            throw new CNFSAUTOException(string.Format("Não foi possível encontrar o elemento \"{0}\" na posição \"{1}\" no documento de elemento raiz \"{2}\".", (object) str, (object) index, (object) doc.DocumentElement.Name), -2147467259);
        return xmlNode;
    }

    internal static XmlNode jjc(CConexaoNFSeBase* c, string str, XmlDocument doc, int index, string strParent)
    {
        return Module1.jjb(c, str, doc, index, strParent, false);
    }

    internal static std.dy* jjg(std.dz* c, std.dy* e)
    {
        // When the uint 20 bytes into c is 16 or more, the data pointer is read from the start of
        // c; below 16, the bytes of c are the data. jjg stores that pointer plus the int 16 bytes
        // into c, so with 5 there it points 5 bytes past the data, and returns e.
        sbyte* data = 16U <= *(uint*) ((byte*) c + 20) ? *(sbyte**) c : (sbyte*) c;
        *(sbyte**) e = data + *(int*) ((byte*) c + 16);
        return e;
    }

    internal static std.dy* jjh(std.dz* c, std.dy* e)
    {
        // Same choice of data pointer as jjg, stored in e without an offset.
        sbyte* data = 16U <= *(uint*) ((byte*) c + 20) ? *(sbyte**) c : (sbyte*) c;
        *(sbyte**) e = data;
        return e;
    }

    internal static void jji(std.eb* c, uint _X0, uint _Fx)
    {
        // Stores _X0 at offset 4 and fills the 623 following uints, each its index plus ((previous
        // >> 30) ^ previous) * _Fx, wrapping on overflow since uint arithmetic is unchecked by
        // default. The int at offset 0 then becomes 624. With _X0 = 1 and _Fx = 3, entry 1 is 1 +
        // (0 ^ 1) * 3 = 4.
        byte* state = (byte*) c;
        *(uint*) (state + 4) = _X0;
        int index = 1;
        uint* entry = (uint*) (state + 8);
        uint previous = _X0;
        do
        {
            uint value = (uint) index + ((previous >> 30) ^ previous) * _Fx;
            *entry = value;
            previous = value;
            ++index;
            ++entry;
        }
        while (index < 624);
        *(int*) state = 624;
    }

    internal static uint jjk(std.ec* c)
    {
        uint result = 0;
        uint bitsGenerated = 0;
        uint* limit = (uint*) ((byte*) c + 8);
        do
        {
            // Shifting by n - 1 and then by 1, with n the int at offset 4, clears result when n is
            // 32, where a single shift by 32 would leave it unchanged.
            result = result << *(int*) ((byte*) c + 4) - 1 << 1;
            uint value;
            do
            {
                // Draws from jjn with the int at offset 0 again until the value is at most the
                // uint at offset 8.
                value = Module1.jjn(*(int*) c);
            }
            while (value > *limit);
            result |= value;
            // Rounds repeat until at least 32 bits are counted; with n = 16, the first draw ends
            // in the high half and the second in the low half.
            bitsGenerated = (uint) *(int*) ((byte*) c + 4) + bitsGenerated;
        }
        while (bitsGenerated < 32U);
        return result;
    }
}
