/*
 * Provides NFS-e handlers for several municipal web-service providers. Most are static methods
 * that take a raw connection pointer and cast it to a shared base type so common helpers (jjc,
 * nan, jiz, hdx, jix) can work on it. The file-handling methods wrap an RPS file into a LoteInfo
 * control document, and hvl then reads that document's Conseguiu* flags to choose the next step:
 * send, query or stop. Service calls pick the _Hom or _Pro proxy from the value nfo reads at
 * offset 1392 of the connection. The response rewriters rename roots and namespaces so later code
 * sees one response shape. hvx and hvz are a matched allocate/free pair.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

internal partial class Module1
{
    /// <summary>
    /// Sends the lot and records the outcome in docLote. htf builds the message, jit transmits it,
    /// and the parsed reply is filtered into either a DadosLote element or a ListaErrosEnvioLote
    /// element under Lote. The caller owns docLote and must save it; this method only changes it in
    /// memory.
    /// </summary>
    internal static unsafe int htk(CConexaoEsiatBase* c, string sArquivo, XmlDocument docLote)
    {
        string sMensagem = htf(c, sArquivo);
        string sResposta = jit((CConexaoNFSeBase*)c, sMensagem);
        if (string.IsNullOrEmpty(sResposta))
        {
            // An empty or null reply stops the method here, before any flag in docLote is changed.
            throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", -2147467259);
        }
        // ConseguiuEnviarLote is set to "1" before the reply is parsed. If LoadXml then throws,
        // the in-memory control document already counts the lot as sent.
        nan("ConseguiuEnviarLote", docLote, 0, string.Empty).InnerText = "1";
        XmlDocument docResposta = new XmlDocument();
        docResposta.LoadXml(sResposta);
        XmlNode nLote = nan("Lote", docLote, 0, string.Empty);
        XmlElement eDadosLote = docLote.CreateElement("DadosLote");
        XmlElement eListaErros = docLote.CreateElement("ListaErrosEnvioLote");
        // jjc is used for the two flags and nan for the control nodes, so flags are looked up
        // through the connection while docLote nodes are looked up directly by name.
        XmlNode nFlgEtt = jjc((CConexaoNFSeBase*)c, "tsFlgEtt", docResposta, 0, "");
        XmlNode nFlgRet = jjc((CConexaoNFSeBase*)c, "tsFlgRet", docResposta, 0, "");
        // Both flags must be present, or nothing from the response is stored. Only when neither
        // flag is "F" is the data copied into DadosLote. Otherwise the response nodes are copied
        // into the error list element, which is attached.
        if (nFlgEtt != null && nFlgRet != null)
        {
            if (nFlgEtt.InnerText != "F" && nFlgRet.InnerText != "F")
            {
                foreach (XmlNode nFilho in docResposta.DocumentElement.ChildNodes)
                {
                    // A tcValidaLoteRps node has its data fields as direct children. A tcRetRps
                    // node holds one child per RPS and is read one level deeper, so all RPS fields
                    // land flat inside the same DadosLote.
                    if (nFilho.LocalName == "tcValidaLoteRps")
                    {
                        foreach (XmlNode nDado in nFilho.ChildNodes)
                        {
                            // Message lists and ListaNfse are excluded here, so DadosLote receives
                            // only plain data fields. Each kept node is copied into docLote by nap
                            // before it is appended, because nodes from docResposta cannot be
                            // appended directly.
                            if (nDado.LocalName != "ListaMensagemRetorno" && nDado.LocalName != "ListaMensagemRetornoLote" && nDado.LocalName != "MensagemRetorno" && nDado.LocalName != "ListaNfse")
                            {
                                eDadosLote.AppendChild(nap(nDado, docLote));
                            }
                        }
                    }
                    else if (nFilho.LocalName == "tcRetRps")
                    {
                        foreach (XmlNode nRps in nFilho.ChildNodes)
                        {
                            foreach (XmlNode nDado in nRps.ChildNodes)
                            {
                                if (nDado.LocalName != "ListaMensagemRetorno" && nDado.LocalName != "ListaMensagemRetornoLote" && nDado.LocalName != "MensagemRetorno" && nDado.LocalName != "ListaNfse")
                                {
                                    eDadosLote.AppendChild(nap(nDado, docLote));
                                }
                            }
                        }
                    }
                }
                nLote.AppendChild(eDadosLote);
            }
            else
            {
                foreach (XmlNode nFilho in docResposta.DocumentElement.ChildNodes)
                {
                    // On the error path the same four names are excluded, but only at the top
                    // level of the reply root.
                    if (nFilho.LocalName != "ListaMensagemRetorno" && nFilho.LocalName != "ListaMensagemRetornoLote" && nFilho.LocalName != "MensagemRetorno" && nFilho.LocalName != "ListaNfse")
                    {
                        eListaErros.AppendChild(nap(nFilho, docLote));
                    }
                }
                nLote.AppendChild(eListaErros);
            }
        }
        if (nan("ConseguiuConsultarNFSe", docLote, 0, string.Empty) == null)
        {
            docLote.AppendChild(docLote.CreateElement("ConseguiuConsultarNFSe"));
        }
        return 0;
    }

    internal static unsafe void hto(CConexaoEsiatBase* c, XmlElement eCancelaLote)
    {
        if (eCancelaLote != null)
        {
            // Puts the namespace returned by hdx on the cancel-lot element as a default xmlns
            // attribute. A null element is ignored.
            eCancelaLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Takes the CNPJ as exactly 14 characters after the opening tag, with no parsing. If both
    /// "&lt;Cnpj&gt;" and "&lt;tipos:Cnpj&gt;" appear, the prefixed tag wins because it is checked
    /// second. With neither tag the result is null. Substring throws ArgumentOutOfRangeException
    /// when fewer than 14 characters follow the tag.
    /// </summary>
    internal static unsafe string htq(CConexaoEsiatBase* c, string sMensagemXML)
    {
        string sCnpj = null;
        int iPos = sMensagemXML.IndexOf("<Cnpj>");
        if (iPos >= 0)
        {
            // 6 is the length of "<Cnpj>". For "<Cnpj>12345678000199</Cnpj>" this yields
            // "12345678000199".
            sCnpj = sMensagemXML.Substring(iPos + 6, 14);
        }
        int iPosTipos = sMensagemXML.IndexOf("<tipos:Cnpj>");
        if (iPosTipos >= 0)
        {
            // 12 is the length of "<tipos:Cnpj>".
            sCnpj = sMensagemXML.Substring(iPosTipos + 12, 14);
        }
        return sCnpj;
    }

    internal static unsafe string htr(CConexaoEsiatBase* c, string sMensagemXML)
    {
        return null;
    }

    /// <summary>
    /// Adds the provider's document number, name and municipal registration to the tcRetornoLoteRps
    /// node, but only when tsFlgRet reads "V". In every other case, including a missing flag, the
    /// method returns an empty string instead of the XML.
    /// </summary>
    internal static unsafe string htw(CConexaoEsiatBase* c, string sDadosXML)
    {
        string sRetorno = "";
        try
        {
            XmlDocument docDados = new XmlDocument();
            docDados.LoadXml(sDadosXML);
            XmlNode nRetornoLote = jjb((CConexaoNFSeBase*)c, "tcRetornoLoteRps", docDados, 0, "", true);
            XmlNode nFlgRet = jjc((CConexaoNFSeBase*)c, "tsFlgRet", docDados, 0, "");
            if (nFlgRet != null && nFlgRet.InnerText == "V")
            {
                XmlElement eNumDoc = docDados.CreateElement("tsNumDocPtd");
                XmlElement eNome = docDados.CreateElement("tsNomPtd");
                XmlElement eInsMun = docDados.CreateElement("tsInsMunPtd");
                // The three values come from consecutive string slots at offsets 6284, 6288 and
                // 6292 of the connection, each converted by nfp.
                eNumDoc.InnerText = new string(nfp((ATL.cg*)((byte*)c + 6284)));
                eNome.InnerText = new string(nfp((ATL.cg*)((byte*)c + 6288)));
                eInsMun.InnerText = new string(nfp((ATL.cg*)((byte*)c + 6292)));
                nRetornoLote.AppendChild(eNumDoc);
                nRetornoLote.AppendChild(eNome);
                nRetornoLote.AppendChild(eInsMun);
                sRetorno = docDados.OuterXml;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return sRetorno;
    }

    /// <summary>
    /// Fills a source-location record in place and returns the same pointer. The four string
    /// pointers sit at 4-byte steps from offset 0, and the line number is stored as 8 bytes at
    /// offset 16.
    /// </summary>
    internal static unsafe CWKSourceLocation* hub(CWKSourceLocation* c, sbyte* pszFile, sbyte* pszFunction, sbyte* pszDate, sbyte* pszTime, ulong nLine)
    {
        *(sbyte**)c = pszFile;
        *(sbyte**)((byte*)c + 4) = pszFunction;
        *(sbyte**)((byte*)c + 8) = pszDate;
        *(sbyte**)((byte*)c + 12) = pszTime;
        *(ulong*)((byte*)c + 16) = nLine;
        return c;
    }

    /// <summary>
    /// Turns an RPS file into its control file. Every "RPS" in the full path is replaced by
    /// "CONTROL", so "RPS_123.xml" becomes "CONTROL_123.xml". The RPS file is deleted only after
    /// the control file has been saved, so a failure earlier leaves the RPS file in place for a
    /// retry.
    /// </summary>
    internal static unsafe int huf(CConexaoESNFSBase* c, string sArquivo)
    {
        string sArquivoControle = sArquivo.Replace("RPS", "CONTROL");
        // No change means the name has no "RPS", and the control file would otherwise overwrite
        // the input.
        if (sArquivoControle == sArquivo)
        {
            throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
        }
        // A control file that already exists means this RPS file was wrapped before. Only the RPS
        // file is removed, and the existing control file is left untouched.
        if (File.Exists(sArquivoControle))
        {
            File.Delete(sArquivo);
            return 0;
        }
        XmlDocument docRps = new XmlDocument();
        docRps.Load(sArquivo);
        // Writes an empty LoteInfo skeleton with the five status flags and Lote/Rps. The skeleton
        // is then reloaded so the RPS root can be imported under Rps with ImportNode.
        XmlTextWriter writer = new XmlTextWriter(sArquivoControle, System.Text.Encoding.UTF8);
        writer.Formatting = Formatting.Indented;
        writer.WriteStartElement("LoteInfo");
        writer.WriteStartElement("ConseguiuEnviarLote");
        writer.WriteEndElement();
        writer.WriteStartElement("ConseguiuConsultarNFSe");
        writer.WriteEndElement();
        writer.WriteStartElement("GravouStatusFT");
        writer.WriteEndElement();
        writer.WriteStartElement("GravouProtocolo");
        writer.WriteEndElement();
        writer.WriteStartElement("TentouEnviarEmail");
        writer.WriteEndElement();
        writer.WriteStartElement("Lote");
        writer.WriteStartElement("Rps");
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.Flush();
        writer.Close();
        XmlDocument docControle = new XmlDocument();
        docControle.Load(sArquivoControle);
        // If jjc cannot find Rps, the skeleton is saved without RPS content, and the RPS file is
        // still deleted.
        XmlNode nRps = jjc((CConexaoNFSeBase*)c, "Rps", docControle, 0, "");
        if (nRps != null)
        {
            nRps.AppendChild(docControle.ImportNode(docRps.DocumentElement, true));
        }
        docControle.Save(sArquivoControle);
        File.Delete(sArquivo);
        return 0;
    }

    /// <summary>
    /// Builds the ConsultarLoteRpsEnvio request with prestador (inscription, CNPJ, entity id)
    /// followed by nrLoteRps. The elements carry no namespace, and the text is returned without an
    /// XML declaration.
    /// </summary>
    internal static unsafe string hul(CConexaoESNFSBase* c, string sNrInscricao, string sCNPJ, string sIdEntidade, string sNrLoteRps)
    {
        XmlDocument docConsulta = new XmlDocument();
        XmlElement eConsulta = docConsulta.CreateElement("ConsultarLoteRpsEnvio");
        XmlElement ePrestador = docConsulta.CreateElement("prestador");
        XmlElement eInscricao = docConsulta.CreateElement("nrInscricaoMunicipal");
        eInscricao.AppendChild(docConsulta.CreateTextNode(sNrInscricao));
        ePrestador.AppendChild(eInscricao);
        XmlElement eCnpj = docConsulta.CreateElement("cnpj");
        eCnpj.AppendChild(docConsulta.CreateTextNode(sCNPJ));
        ePrestador.AppendChild(eCnpj);
        XmlElement eIdEntidade = docConsulta.CreateElement("idEntidade");
        eIdEntidade.AppendChild(docConsulta.CreateTextNode(sIdEntidade));
        ePrestador.AppendChild(eIdEntidade);
        XmlElement eNrLote = docConsulta.CreateElement("nrLoteRps");
        eNrLote.AppendChild(docConsulta.CreateTextNode(sNrLoteRps));
        eConsulta.AppendChild(ePrestador);
        eConsulta.AppendChild(eNrLote);
        docConsulta.AppendChild(eConsulta);
        return docConsulta.InnerXml;
    }

    internal static unsafe string hur(CConexaoEsteio* c)
    {
        return "DataHoraCancelamento";
    }

    internal static unsafe void hus(CConexaoEsteio* c, XmlElement eCabec)
    {
        if (eCabec != null)
        {
            eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Sets the lot element's lowercase "id" attribute, for example "Lote_15" for sNumLote "15".
    /// The Fisslex variant below uses "Id" instead.
    /// </summary>
    internal static unsafe void hut(CConexaoEsteio* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("id", string.Format("Lote_{0}", sNumLote));
        }
    }

    /// <summary>
    /// Sends the lot through the Esteio remessa proxy. jiz applies sURL and the connection settings
    /// to the proxy before the call.
    /// </summary>
    internal static unsafe string huu(CConexaoEsteio* c, string sURL, string sDadosMsg)
    {
        // An nfo value of 2 selects the _Hom proxy classes, and any other value selects _Pro. The
        // same test is repeated in every service method below.
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
        {
            selrovia.Esteio_Remessa_Hom.NFSEremessa wsHom = new selrovia.Esteio_Remessa_Hom.NFSEremessa();
            jiz((CConexaoNFSeBase*)c, wsHom, sURL);
            return wsHom.recepcionarLoteRps(sDadosMsg);
        }
        selrovia.Esteio_Remessa_Pro.NFSEremessa wsPro = new selrovia.Esteio_Remessa_Pro.NFSEremessa();
        jiz((CConexaoNFSeBase*)c, wsPro, sURL);
        return wsPro.recepcionarLoteRps(sDadosMsg);
    }

    internal static unsafe string huv(CConexaoEsteio* c, string sURL, string sDadosMsg)
    {
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
        {
            selrovia.Esteio_Consulta_Hom.NFSEconsulta wsHom = new selrovia.Esteio_Consulta_Hom.NFSEconsulta();
            jiz((CConexaoNFSeBase*)c, wsHom, sURL);
            return wsHom.consultarSituacaoLoteRps(sDadosMsg);
        }
        selrovia.Esteio_Consulta_Pro.NFSEconsulta wsPro = new selrovia.Esteio_Consulta_Pro.NFSEconsulta();
        jiz((CConexaoNFSeBase*)c, wsPro, sURL);
        return wsPro.consultarSituacaoLoteRps(sDadosMsg);
    }

    /// <summary>
    /// Queries the lot in two steps. The request root is renamed to ConsultarSituacaoLoteRpsEnvio
    /// and sent via jix, and the full lot query runs only when the reply contains the exact text
    /// "&lt;Situacao&gt;4&lt;/Situacao&gt;".
    /// </summary>
    internal static unsafe string huw(CConexaoEsteio* c, string sURL, string sDadosMsg)
    {
        string sConsultaSituacao = sDadosMsg.Replace("ConsultarLoteRpsEnvio", "ConsultarSituacaoLoteRpsEnvio");
        string sSituacao = jix((CConexaoNFSeBase*)c, sConsultaSituacao);
        if (sSituacao.Contains("<Situacao>4</Situacao>"))
        {
            if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
            {
                selrovia.Esteio_Consulta_Hom.NFSEconsulta wsHom = new selrovia.Esteio_Consulta_Hom.NFSEconsulta();
                jiz((CConexaoNFSeBase*)c, wsHom, sURL);
                return wsHom.consultarLoteRps(sDadosMsg);
            }
            selrovia.Esteio_Consulta_Pro.NFSEconsulta wsPro = new selrovia.Esteio_Consulta_Pro.NFSEconsulta();
            jiz((CConexaoNFSeBase*)c, wsPro, sURL);
            return wsPro.consultarLoteRps(sDadosMsg);
        }
        // In every other case the situation reply is renamed to ConsultarLoteRpsResposta, so
        // callers parse one root name whether or not the full query ran.
        return sSituacao.Replace("ConsultarSituacaoLoteRpsResposta", "ConsultarLoteRpsResposta");
    }

    internal static unsafe string hux(CConexaoEsteio* c, string sURL, string sDadosMsg)
    {
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
        {
            selrovia.Esteio_Consulta_Hom.NFSEconsulta wsHom = new selrovia.Esteio_Consulta_Hom.NFSEconsulta();
            jiz((CConexaoNFSeBase*)c, wsHom, sURL);
            return wsHom.consultarNfsePorRps(sDadosMsg);
        }
        selrovia.Esteio_Consulta_Pro.NFSEconsulta wsPro = new selrovia.Esteio_Consulta_Pro.NFSEconsulta();
        jiz((CConexaoNFSeBase*)c, wsPro, sURL);
        return wsPro.consultarNfsePorRps(sDadosMsg);
    }

    internal static unsafe string huz(CConexaoEsteio* c, string sURL, string sDadosMsg)
    {
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
        {
            selrovia.Esteio_Cancela_Hom.NFSEcancelamento wsHom = new selrovia.Esteio_Cancela_Hom.NFSEcancelamento();
            jiz((CConexaoNFSeBase*)c, wsHom, sURL);
            return wsHom.cancelarNfse(sDadosMsg);
        }
        selrovia.Esteio_Cancela_Pro.NFSEcancelamento wsPro = new selrovia.Esteio_Cancela_Pro.NFSEcancelamento();
        jiz((CConexaoNFSeBase*)c, wsPro, sURL);
        return wsPro.cancelarNfse(sDadosMsg);
    }

    internal static unsafe string hvc(CConexaoETransparencia* c)
    {
        // Relative path used to locate the RPS identification inside a declaration, as returned to
        // the caller.
        return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
    }

    internal static unsafe string[] hvd(CConexaoETransparencia* c)
    {
        return new string[0];
    }

    internal static unsafe void hvh(CConexaoETransparencia* c, XmlElement eConsulta, int iEnum)
    {
        if (eConsulta != null)
        {
            // Uses the literal "NFe" as the default namespace, not the hdx value that the other
            // providers use.
            eConsulta.SetAttribute("xmlns", "NFe");
        }
    }

    /// <summary>
    /// Performs the same RPS-to-control conversion as huf, with two differences: the RPS root goes
    /// under Lote/ListaRps, and a malformed RPS file raises CNFSAUTOException carrying the parser
    /// message.
    /// </summary>
    internal static unsafe int hvk(CConexaoETransparencia* c, string sArquivo)
    {
        // Opening and closing the file first makes a missing or locked file throw before any path
        // logic runs.
        File.Open(sArquivo, FileMode.Open).Close();
        string sArquivoRps = sArquivo;
        string sArquivoControle = sArquivo.Replace("RPS", "CONTROL");
        if (sArquivoControle == sArquivo)
        {
            throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
        }
        if (File.Exists(sArquivoControle))
        {
            File.Delete(sArquivo);
            return 0;
        }
        XmlDocument docRps = new XmlDocument();
        try
        {
            docRps.Load(sArquivo);
        }
        catch (Exception ex)
        {
            throw new CNFSAUTOException(string.Format("Arquivo Xml não é bem-formado ou há algum problema desconhcido.\n{0}", ex.Message), -2147216614);
        }
        XmlTextWriter writer = new XmlTextWriter(sArquivoControle, System.Text.Encoding.UTF8);
        writer.Formatting = Formatting.Indented;
        writer.WriteStartElement("LoteInfo");
        writer.WriteStartElement("ConseguiuEnviarLote");
        writer.WriteEndElement();
        writer.WriteStartElement("ConseguiuConsultarNFSe");
        writer.WriteEndElement();
        writer.WriteStartElement("GravouStatusFT");
        writer.WriteEndElement();
        writer.WriteStartElement("GravouProtocolo");
        writer.WriteEndElement();
        writer.WriteStartElement("TentouEnviarEmail");
        writer.WriteEndElement();
        writer.WriteStartElement("Lote");
        writer.WriteStartElement("ListaRps");
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.Flush();
        writer.Close();
        XmlDocument docControle = new XmlDocument();
        docControle.Load(sArquivoControle);
        // ListaRps is found with nan, where huf uses jjc.
        XmlNode nListaRps = nan("ListaRps", docControle, 0, string.Empty);
        if (nListaRps != null)
        {
            nListaRps.AppendChild(docControle.ImportNode(docRps.DocumentElement, true));
        }
        docControle.Save(sArquivoControle);
        File.Delete(sArquivoRps);
        return 0;
    }

    /// <summary>
    /// Advances one lot by one step. The return value is 1 when the control file is not ready or a
    /// flag had to be created, 0 when the lot is finished, and otherwise whatever hvm (send) or hvn
    /// (query) returns. Calling this repeatedly moves the lot through send, then query, then done.
    /// </summary>
    internal static unsafe int hvl(CConexaoETransparencia* c, string sArquivo)
    {
        // A nonzero int at offset 388 enables the nam check, and when nam is true the method
        // returns 1 before touching the file.
        bool bVerifica = *(int*)((byte*)c + 388) != 0;
        if (bVerifica && nam())
        {
            return 1;
        }
        // The control file is the same path that was passed in. The finally block saves to it, so
        // flags created during early returns are kept.
        string sArquivoControle = sArquivo;
        XmlDocument docControle = new XmlDocument();
        try
        {
            File.Open(sArquivo, FileMode.Open).Close();
            docControle.Load(sArquivo);
            XmlNode nRaiz = jjb((CConexaoNFSeBase*)c, docControle.DocumentElement);
            if (iqm((CConexaoNFSe*)c, docControle, nRaiz) != 0)
            {
                return 1;
            }
            if (nRaiz.LocalName != "LoteInfo")
            {
                throw new CNFSAUTOException("Elemento raiz do arquivo de controle informado está incorreto", -2147467259);
            }
            XmlNode nEnviouLote = nan("ConseguiuEnviarLote", docControle, 0, string.Empty);
            if (nEnviouLote == null)
            {
                // A missing flag is created empty and the method returns 1. The next call then
                // finds the flag and takes the send path.
                nRaiz.AppendChild(docControle.CreateElement("ConseguiuEnviarLote"));
                return 1;
            }
            if (nEnviouLote.InnerText != "1")
            {
                return hvm(c, sArquivo, docControle);
            }
            // Once the send is marked done, an error list means the lot ended in rejection and
            // needs no query.
            if (nan("ListaErrosEnvioLote", docControle, 0, string.Empty) != null)
            {
                return 0;
            }
            XmlNode nConsultouNFSe = nan("ConseguiuConsultarNFSe", docControle, 0, string.Empty);
            if (nConsultouNFSe == null)
            {
                nRaiz.AppendChild(docControle.CreateElement("ConseguiuConsultarNFSe"));
                return 1;
            }
            if (nConsultouNFSe.InnerText != "1")
            {
                return hvn(c, docControle);
            }
            return 0;
        }
        finally
        {
            if (File.Exists(sArquivoControle))
            {
                // naq runs on every exit path, including returns and exceptions, whenever the file
                // still exists.
                naq(docControle, sArquivoControle);
            }
        }
    }

    /// <summary>
    /// Allocates _Count elements of _Sz bytes. For requests of 4096 bytes or more with alignment
    /// requested, it over-allocates by 35 bytes, rounds the address up to a 32-byte boundary, and
    /// stores the raw block address in the 4 bytes just below the returned pointer. Memory from
    /// this method must be freed with hvz using the same count and size.
    /// </summary>
    internal static unsafe void* hvx(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
    {
        if (_Count == 0u)
        {
            return null;
        }
        // Checks that _Count * _Sz would not exceed uint.MaxValue before multiplying.
        if (uint.MaxValue / _Sz < _Count)
        {
            ngr();
        }
        void* pMemoria;
        uint uTamanho = _Count * _Sz;
        if (_Try_aligned_allocation && 4096u <= uTamanho)
        {
            uint uTamanhoBloco = uTamanho + 35u;
            if (uTamanhoBloco <= uTamanho)
            {
                ngr();
            }
            void* pBloco = @new(uTamanhoBloco);
            if (pBloco == null)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // Adding 35 and clearing the low 5 bits leaves 4 to 35 bytes between the block and the
            // result, which always gives room for the 4-byte header. For example, block 0x1000
            // gives 0x1020 (offset 32), and block 0x101C also gives 0x1020 (offset 4).
            pMemoria = (void*)(((uint)pBloco + 35u) & 4294967264u);
            *(uint*)((byte*)pMemoria - 4) = (uint)pBloco;
        }
        else
        {
            pMemoria = @new(uTamanho);
            if (pMemoria == null)
            {
                _invalid_parameter_noinfo_noreturn();
            }
        }
        return pMemoria;
    }

    internal static unsafe void delete(void* pMemoria, void* pLocal)
    {
    }

    /// <summary>
    /// Releases p through the one-argument delete.
    /// </summary>
    internal static unsafe void hvy(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// Frees memory from hvx. For sizes of 4096 bytes or more it recovers the raw block from the
    /// header below _Ptr before freeing. This requires the same _Count and _Sz that were used to
    /// allocate.
    /// </summary>
    internal static unsafe void hvz(void* _Ptr, uint _Count, uint _Sz)
    {
        if (_Count > uint.MaxValue / _Sz)
        {
            _invalid_parameter_noinfo_noreturn();
        }
        // This branch runs for any size of 4096 bytes or more, so those blocks must have come from
        // the aligned path of hvx.
        if (4096u <= _Count * _Sz)
        {
            if (((uint)_Ptr & 31u) != 0)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // Every check here mirrors what hvx guarantees. The pointer must be 32-byte aligned,
            // the stored block must lie below it, and the distance between them must be 4 to 35
            // bytes.
            uint uBloco = *(uint*)((byte*)_Ptr - 4);
            if (uBloco >= (uint)_Ptr)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            uint uDeslocamento = (uint)_Ptr - uBloco;
            if (4u > uDeslocamento)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            if (uDeslocamento > 35u)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            _Ptr = (void*)uBloco;
        }
        delete(_Ptr);
    }

    internal static unsafe void hwa(CConexaoFisslex* c, XmlElement eCabec)
    {
    }

    internal static unsafe void hwb(CConexaoFisslex* c, XmlElement eConsulta, int iEnum)
    {
    }

    internal static unsafe string hwf(CConexaoFisslex* c)
    {
        return "DataHoraCancelamento";
    }

    internal static unsafe void hwg(CConexaoFisslex* c, XmlElement envioLote)
    {
        if (envioLote != null)
        {
            envioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    internal static unsafe void hwh(CConexaoFisslex* c, XmlElement eCancelar)
    {
        if (eCancelar != null)
        {
            // Declares the hdx namespace under the ns1 prefix rather than as the default
            // namespace.
            eCancelar.SetAttribute("xmlns:ns1", hdx((CConexaoNFSeBase*)c));
        }
    }

    internal static unsafe void hwi(CConexaoFisslex* c, XmlElement eLote, string sNumLote)
    {
        if (eLote != null)
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
        }
    }

    /// <summary>
    /// Normalizes a Fisslex reply based on iEnum. With 0, the EnviarLoteRpsResposta node is
    /// returned. With 1 and tcMensagemRetorno present, all MensagemRetorno contents are merged into
    /// one ListaMensagemRetorno document. Any other value returns the text with empty xmlns
    /// declarations removed.
    /// </summary>
    internal static unsafe string hwj(CConexaoFisslex* c, string sMensagemXml, int iEnum)
    {
        XmlDocument docMensagem = new XmlDocument();
        docMensagem.LoadXml(sMensagemXml);
        sMensagemXml = sMensagemXml.Replace("xmlns=\"\"", "");
        if (iEnum == 0)
        {
            // This branch reads from docMensagem, which was parsed before the xmlns removal, so it
            // returns the node as the service sent it.
            sMensagemXml = jjb((CConexaoNFSeBase*)c, "EnviarLoteRpsResposta", docMensagem, 0, "", true).OuterXml;
        }
        else if (iEnum == 1 && sMensagemXml.Contains("tcMensagemRetorno"))
        {
            sMensagemXml = sMensagemXml.Replace("tcMensagemRetorno", "MensagemRetorno");
            // The ABRASF default namespace is stripped so jjc and the LocalName checks match
            // unqualified names.
            sMensagemXml = sMensagemXml.Replace("xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\"", "");
            XmlDocument docResposta = new XmlDocument();
            docResposta.LoadXml(sMensagemXml);
            XmlDocument docRetorno = new XmlDocument();
            docRetorno.AppendChild(docRetorno.CreateXmlDeclaration("1.0", "UTF-8", ""));
            XmlElement eListaMensagem = docRetorno.CreateElement("ListaMensagemRetorno");
            XmlNode nConsulta = jjc((CConexaoNFSeBase*)c, "ConsultarLoteRpsResposta", docResposta, 0, "");
            XmlElement eMensagem = docRetorno.CreateElement("MensagemRetorno");
            foreach (XmlNode nFilho in nConsulta.ChildNodes)
            {
                if (nFilho.LocalName == "MensagemRetorno")
                {
                    // The inner XML of each MensagemRetorno child is appended into a single
                    // MensagemRetorno. Two messages therefore become sibling field sets inside one
                    // element, not two elements.
                    eMensagem.InnerXml = string.Concat(eMensagem.InnerXml, nFilho.InnerXml);
                }
            }
            eListaMensagem.AppendChild(eMensagem);
            docRetorno.AppendChild(eListaMensagem);
            // InnerXml of the document includes the UTF-8 declaration added above.
            return docRetorno.InnerXml;
        }
        return sMensagemXml;
    }

    /// <summary>
    /// Checks the lot situation first. It returns true when the reply has neither situation 4 nor
    /// 3; in that case the ref string receives the reply renamed to ConsultarLoteRpsResposta, so
    /// the caller can use it as the final answer. It returns false otherwise, and the ref string
    /// then holds the renamed situation request.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hwk(CConexaoFisslex* c, ref string sXmlConsultaSituacao, int iEnum)
    {
        string sConsulta = sXmlConsultaSituacao.Replace("ConsultarLoteRpsEnvio", "ConsultarSituacaoLoteRpsEnvio");
        // The ref argument is overwritten with the renamed request before the call, so the caller
        // sees the request even if jix throws.
        sXmlConsultaSituacao = sConsulta;
        string sSituacao = jix((CConexaoNFSeBase*)c, sConsulta);
        if (!sSituacao.Contains("<Situacao >4</Situacao>") && !sSituacao.Contains("<Situacao >3</Situacao>"))
        {
            sXmlConsultaSituacao = sSituacao.Replace("ConsultarSituacaoLoteRpsResposta", "ConsultarLoteRpsResposta");
            return true;
        }
        return false;
    }

    internal static unsafe string hwl(CConexaoFisslex* c, string sURL, string sDadosMsg)
    {
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
        {
            selrovia.Fisslex_RecepcionarLoteRps_Hom.WS_RecepcionarLoteRps wsHom = new selrovia.Fisslex_RecepcionarLoteRps_Hom.WS_RecepcionarLoteRps();
            jiz((CConexaoNFSeBase*)c, wsHom, sURL);
            return wsHom.Execute(sDadosMsg);
        }
        selrovia.Fisslex_RecepcionarLoteRps_Pro.WS_RecepcionarLoteRps wsPro = new selrovia.Fisslex_RecepcionarLoteRps_Pro.WS_RecepcionarLoteRps();
        jiz((CConexaoNFSeBase*)c, wsPro, sURL);
        return wsPro.Execute(sDadosMsg);
    }

    /// <summary>
    /// Rewrites a lot-query reply using the iEnum 1 branch of hwj.
    /// </summary>
    internal static unsafe string hwm(CConexaoFisslex* c, string sRespostaMsg)
    {
        return hwj(c, sRespostaMsg, 1);
    }

    internal static unsafe int hwo(CConexaoFisslex* c, string sArquivo, tagREG_STATUS_NFSE_NFPS* RegNFSeStatus)
    {
        return 0;
    }

    /// <summary>
    /// Per-environment serializers for ConsultarNfseRpsEnvio, created on first use and then reused
    /// by every later call. XmlSerializer instances built with an XmlRootAttribute are not cached
    /// by the framework, so each new one would generate new serialization code.
    /// </summary>
    private static XmlSerializer xsConsultaNfseRpsHom;
    private static XmlSerializer xsConsultaNfseRpsPro;

    /// <summary>
    /// Deserializes sDadosMsg into the proxy's typed request with root ConsultarNfseRpsEnvio, then
    /// calls Execute. Returned service messages take priority: when there is at least one, they are
    /// serialized under a ConsultarNfseRpsResposta root in place of the plain response string.
    /// </summary>
    internal static unsafe string hwp(CConexaoFisslex* c, string sURL, string sDadosMsg)
    {
        // The root name must match the request's outer element, or Deserialize throws
        // InvalidOperationException.
        XmlRootAttribute xRoot = new XmlRootAttribute("ConsultarNfseRpsEnvio");
        if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
        {
            selrovia.Fisslex_ConsultaNfsePorRps_Hom.WS_ConsultaNfsePorRps wsHom = new selrovia.Fisslex_ConsultaNfsePorRps_Hom.WS_ConsultaNfsePorRps();
            jiz((CConexaoNFSeBase*)c, wsHom, sURL);
            if (xsConsultaNfseRpsHom == null)
            {
                xsConsultaNfseRpsHom = new XmlSerializer(typeof(selrovia.Fisslex_ConsultaNfsePorRps_Hom.ConsultarNfseRpsEnvio), xRoot);
            }
            selrovia.Fisslex_ConsultaNfsePorRps_Hom.ConsultarNfseRpsEnvio envioHom = (selrovia.Fisslex_ConsultaNfsePorRps_Hom.ConsultarNfseRpsEnvio)xsConsultaNfseRpsHom.Deserialize(new StringReader(sDadosMsg));
            selrovia.Fisslex_ConsultaNfsePorRps_Hom.tcMensagemRetorno[] mensagensHom = null;
            string sRespostaHom = wsHom.Execute(envioHom, out mensagensHom);
            if (mensagensHom != null && mensagensHom.Length > 0)
            {
                return SerializarComRaiz((CConexaoNFSe*)c, mensagensHom, mensagensHom.GetType(), "ConsultarNfseRpsResposta");
            }
            return sRespostaHom;
        }
        selrovia.Fisslex_ConsultaNfsePorRps_Pro.WS_ConsultaNfsePorRps wsPro = new selrovia.Fisslex_ConsultaNfsePorRps_Pro.WS_ConsultaNfsePorRps();
        jiz((CConexaoNFSeBase*)c, wsPro, sURL);
        if (xsConsultaNfseRpsPro == null)
        {
            xsConsultaNfseRpsPro = new XmlSerializer(typeof(selrovia.Fisslex_ConsultaNfsePorRps_Pro.ConsultarNfseRpsEnvio), xRoot);
        }
        selrovia.Fisslex_ConsultaNfsePorRps_Pro.ConsultarNfseRpsEnvio envioPro = (selrovia.Fisslex_ConsultaNfsePorRps_Pro.ConsultarNfseRpsEnvio)xsConsultaNfseRpsPro.Deserialize(new StringReader(sDadosMsg));
        selrovia.Fisslex_ConsultaNfsePorRps_Pro.tcMensagemRetorno[] mensagensPro = null;
        string sRespostaPro = wsPro.Execute(envioPro, out mensagensPro);
        if (mensagensPro != null && mensagensPro.Length > 0)
        {
            return SerializarComRaiz((CConexaoNFSe*)c, mensagensPro, mensagensPro.GetType(), "ConsultarNfseRpsResposta");
        }
        return sRespostaPro;
    }

    /// <summary>
    /// Passes iEnum 3, which in hwj only removes empty xmlns declarations.
    /// </summary>
    internal static unsafe string hwq(CConexaoFisslex* c, string sRespostaMsg)
    {
        return hwj(c, sRespostaMsg, 3);
    }
}
