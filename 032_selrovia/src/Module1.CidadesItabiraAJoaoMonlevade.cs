internal partial class Module1
{
    /// <summary>
    /// The sbyte that nfo returns for &amp;c-&gt;f1392 is compared with 2 by every Itabira and
    /// Itarare dispatcher below: 2 selects the *_Hom proxy types, and any other value selects the
    /// *_Pro ones.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImportAttribute("", EntryPoint = "", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe sbyte nfo(CWKDadosDF_MestreNFSe* param0);

    [global::System.Runtime.InteropServices.DllImportAttribute("", EntryPoint = "", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe sbyte* nfp(ATL.cg* param0);

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe REG_WKDMAHMSUTC* ngj(REG_WKDMAHMSUTC* param0, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool param1);

    [global::System.Runtime.InteropServices.DllImportAttribute("", EntryPoint = "", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe CWKDadosDF_NFeTicketEmissao* org(CWKDadosDF_NFeTicketEmissao* param0, long* param1);

    /// <summary>
    /// Turns a batch file into a control file and then deletes the batch file. The control file
    /// holds a skeleton of empty progress flags plus a copy of the batch document under Lote/Rps.
    /// It returns 0 on every path that does not throw.
    /// </summary>
    internal static unsafe int iaj (CConexaoISSONLINEBase* c, string sArquivo)
    {
        // The control file path is the batch file path with every "RPS" replaced by "CONTROL". A
        // path that contains no "RPS" would give back the same path, so it is refused rather than
        // having the control file written over the batch file itself.
        string sArqControle = sArquivo.Replace("RPS", "CONTROL");
        if (sArqControle == sArquivo)
        {
            throw new System.ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
        }
        // An existing control file is left as it is. The batch file is deleted and no new control
        // file is written, so a batch whose control file already exists is not restarted.
        if (System.IO.File.Exists(sArqControle))
        {
            System.IO.File.Delete(sArquivo);
            return 0;
        }

        System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
        XmlDoc.Load(sArquivo);

        // The node that jjb gives for "LOTE" gets its text replaced by the value iqt reads for
        // "NumLote". This changes the in-memory copy that is imported below, not the batch file on
        // disk.
        System.Xml.XmlNode NumLote = Module1.jjb(((CConexaoNFSeBase*)(c)), "LOTE", XmlDoc, 0, "", true);

        string sNumLote = Module1.iqt(XmlDoc, "NumLote");
        NumLote.InnerText = sNumLote;

        // The skeleton is written as LoteInfo holding the empty elements ConseguiuEnviarLote,
        // ConseguiuConsultarNFSe, GravouStatusFT, GravouProtocolo and TentouEnviarEmail, followed
        // by Lote/Rps. iak and ial later fill these flags with "1" or "0".
        System.Xml.XmlTextWriter XmlArqControle = new System.Xml.XmlTextWriter(sArqControle, global::System.Text.Encoding.UTF8);

        XmlArqControle.Formatting = System.Xml.Formatting.Indented;
        XmlArqControle.WriteStartElement("LoteInfo");
        XmlArqControle.WriteStartElement("ConseguiuEnviarLote");
        XmlArqControle.WriteEndElement();
        XmlArqControle.WriteStartElement("ConseguiuConsultarNFSe");
        XmlArqControle.WriteEndElement();
        XmlArqControle.WriteStartElement("GravouStatusFT");
        XmlArqControle.WriteEndElement();
        XmlArqControle.WriteStartElement("GravouProtocolo");
        XmlArqControle.WriteEndElement();
        XmlArqControle.WriteStartElement("TentouEnviarEmail");
        XmlArqControle.WriteEndElement();
        XmlArqControle.WriteStartElement("Lote");
        XmlArqControle.WriteStartElement("Rps");
        XmlArqControle.WriteEndElement();
        XmlArqControle.WriteEndElement();
        XmlArqControle.WriteEndElement();
        XmlArqControle.Flush();
        XmlArqControle.Close();

        // The skeleton is read back from disk so that the batch root can be imported as a deep
        // copy under the Rps node that jjc gives. If jjc gives null, the control file is saved
        // without the batch copy.
        System.Xml.XmlDocument XmlCtrlDoc = new System.Xml.XmlDocument();
        XmlCtrlDoc.Load(sArqControle);
        System.Xml.XmlNode eRSP = Module1.jjc(((CConexaoNFSeBase*)(c)), "Rps", XmlCtrlDoc, 0, "");
        if ((eRSP != null))
        {
            eRSP.AppendChild(XmlCtrlDoc.ImportNode(XmlDoc.DocumentElement, true));
        }

        XmlCtrlDoc.Save(sArqControle);

        // The batch file is deleted only after the control file has been saved. An exception in
        // any earlier step leaves the batch file in place.
        System.IO.File.Delete(sArquivo);
        return 0;
    }

    /// <summary>
    /// Advances one control file by one step. If the lot has not been sent, ial sends it. If it was
    /// sent without errors and not yet queried, iam queries it. A lot with recorded send errors, or
    /// one already queried, returns 0 and needs no further work.
    /// </summary>
    internal static unsafe int iak (CConexaoISSONLINEBase* c, string sArquivo)
    {
        byte num;
        // num is 1 when c->f388 is nonzero. The early return of 1 happens only when that holds and
        // nam() is also true, in which case the control file is not even loaded.
        if (((c->f388 == 0)))
        {
            num = 0;
        }
        else
        {
            num = 1;
        }

        if (((((num != 0)) && Module1.nam())))
        {
            return 1;
        }

        System.Xml.XmlDocument _sArquivo = new System.Xml.XmlDocument();
        _sArquivo.Load(sArquivo);

        try
        {
            // A nonzero result from iqm for the loaded control document stops the step with 1. The
            // finally block still runs, because the file has already been loaded.
            if ((((Module1.iqm(((CConexaoNFSe*)(c)), _sArquivo) != 0))))
            {
                return 1;
            }

            System.Xml.XmlNode RetClocal = Module1.jjb(((CConexaoNFSeBase*)(c)), "ConseguiuEnviarLote", _sArquivo, 0, "", true);
            // Only the exact text "1" counts as sent. An empty flag, as written by iaj, sends
            // control to ial.
            if ((RetClocal.InnerText == "1"))
            {
                // The presence of ListaErrosEnvioLote alone, whatever its content, ends processing
                // with 0. The lot is then never queried.
                System.Xml.XmlNode listaerros = Module1.jjc(((CConexaoNFSeBase*)(c)), "ListaErrosEnvioLote", _sArquivo, 0, "");
                if ((listaerros != null))
                {
                    return 0;
                }

                System.Xml.XmlNode eConseguiuConsultarNFSe = Module1.jjb(((CConexaoNFSeBase*)(c)), "ConseguiuConsultarNFSe", _sArquivo, 0, "", true);
                if ((eConseguiuConsultarNFSe.InnerText != "1"))
                {
                    return Module1.iam(c, sArquivo, _sArquivo);
                }

                return 0;
            }

            // This path is reached when ConseguiuEnviarLote is anything other than "1", which is
            // the first pass after iaj has created the file.
            return Module1.ial(c, sArquivo, _sArquivo);
        }
        finally
        {
            // This runs on every exit, including the returns above and exceptions thrown by ial or
            // iam. Any flags those methods had already set in _sArquivo are handed to naq with the
            // path, as long as the file still exists.
            if ((System.IO.File.Exists(sArquivo)))
            {
                Module1.naq(_sArquivo, sArquivo);
            }
        }
    }

    /// <summary>
    /// Sends the lot through iah and jit and records the outcome in docControle. A reply containing
    /// "&lt;" is parsed as XML and searched for INCONSISTENCIA. Any other reply is stored, trimmed,
    /// as a protocol under Lote/DadosLote/RetornoProtocolo.
    /// </summary>
    internal static unsafe int ial (CConexaoISSONLINEBase* c, string sArquivoControle, System.Xml.XmlDocument docControle)
    {
        string sRetornoWS = Module1.iah(c, sArquivoControle);
        
        string sRetorno = Module1.jit((CConexaoNFSeBase*)c, sRetornoWS);

        // An empty or null reply throws before any flag is touched, so ConseguiuEnviarLote keeps
        // its old value and the send is tried again on the next pass.
        if (string.IsNullOrEmpty(sRetorno))
            throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", -2147467259);

        // From here on, the lot counts as sent whatever the reply holds. The flag is set through
        // jjb and again through nan.
        System.Xml.XmlNode temp = Module1.jjb(((CConexaoNFSeBase*)(c)), "ConseguiuEnviarLote", docControle, 0, "", true);
        temp.InnerText = "1";

        System.Xml.XmlNode eLote = Module1.jjb(((CConexaoNFSeBase*)(c)), "Lote", docControle, 0, "", true);

        System.Xml.XmlElement eRetorno = docControle.CreateElement("DadosLote");
        System.Xml.XmlElement eErro = docControle.CreateElement("ListaErrosEnvioLote");

        System.Xml.XmlNode eRetemp = Module1.nan("ConseguiuEnviarLote", docControle, 0, string.Empty);
        eRetemp.InnerText = "1";

        // The only test for XML is the presence of "<". For example, a reply of "  98765 " has no
        // "<" and becomes <RetornoProtocolo>98765</RetornoProtocolo>.
        if (sRetorno.Contains("<") == true)
        {
            System.Xml.XmlDocument RetDoc = new System.Xml.XmlDocument();
            RetDoc.XmlResolver = null;
            RetDoc.LoadXml(sRetorno);

            //Verificando se o retorno tem INCONSISTENCIA
            System.Xml.XmlNode eIncons = Module1.jjc(((CConexaoNFSeBase*)(c)), "INCONSISTENCIA", RetDoc, 0, "");
            // An XML reply without INCONSISTENCIA adds nothing to Lote. Since ConseguiuEnviarLote
            // is already "1" and no error list exists, the next pass of iak goes on to the query
            // step.
            if (eIncons != null)
            {
                // The whole INCONSISTENCIA node is copied under ListaErrosEnvioLote. Once it is in
                // the document, iak stops processing this lot.
                eErro.AppendChild(docControle.ImportNode(eIncons, true));
                eLote.AppendChild(eErro);
            }
        }
        else
        {
            // ...caso contrario, se não for . envelope < algum protocolo valido???
            System.Xml.XmlElement eProtocolo = docControle.CreateElement("RetornoProtocolo");
            sRetorno = sRetorno.Trim();
            eProtocolo.InnerText = sRetorno;

            eRetorno.AppendChild(eProtocolo);
            eLote.AppendChild(eRetorno);
        }

        // ConseguiuConsultarNFSe is created when nan gives none for it, because iak reads that
        // flag on the next pass after a successful send.
        System.Xml.XmlNode eConseguiuConsultarNFSe = Module1.nan("ConseguiuConsultarNFSe", docControle, 0, string.Empty);
        if (eConseguiuConsultarNFSe == null)
            docControle.AppendChild(docControle.CreateElement("ConseguiuConsultarNFSe"));

        return 0;
    }

    /// <summary>
    /// Queries the sent lot through iai and jiu and records the result under Lote. A NOTA without
    /// INCONSISTENCIA becomes a DadosNFSe block. Anything else becomes ListaErrosConsultaLote,
    /// which may be empty.
    /// </summary>
    internal static unsafe int iam (CConexaoISSONLINEBase* c, string sArquivoControle, System.Xml.XmlDocument docControle)
    {
        int iErrosConsulta;
        System.Xml.XmlNode eConseguiuConsultarNFSe = Module1.nan("ConseguiuConsultarNFSe", docControle, 0, string.Empty);

        string sRetornoWS = Module1.iai(c, sArquivoControle);
        
        string sRetorno = Module1.jiu((CConexaoNFSeBase*)c, sRetornoWS);

        if (string.IsNullOrEmpty(sRetorno))
        {
            // The flag is reset to "0" before throwing. Because iak passes the document to naq in
            // its finally block, the next pass sees the query as not done and tries it again.
            eConseguiuConsultarNFSe.InnerText = "0";
            throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", 0);
        }

        System.Xml.XmlNode eLote = Module1.jjb(((CConexaoNFSeBase*)(c)), "Lote", docControle, 0, "", true);

        System.Xml.XmlElement eRetorno = docControle.CreateElement("DadosNFSe");
        System.Xml.XmlElement eErros = docControle.CreateElement("ListaErrosConsultaLote");

        System.Xml.XmlDocument RetDoc = new System.Xml.XmlDocument();
        RetDoc.XmlResolver = null;
        // LoadXml throws on a reply that is not XML. The flag is set only after it, so the query
        // stays pending and is retried.
        RetDoc.LoadXml(sRetorno);

        // Once the reply parses, the query counts as done, even if it carries errors or neither
        // NOTA nor INCONSISTENCIA.
        eConseguiuConsultarNFSe.InnerText = "1";

        System.Xml.XmlNode eNota = Module1.jjc(((CConexaoNFSeBase*)(c)), "NOTA", RetDoc, 0, "");
        System.Xml.XmlNode eINCONSISTENCIA = Module1.jjc(((CConexaoNFSeBase*)(c)), "INCONSISTENCIA", RetDoc, 0, "");

        if (((eNota != null) && (eINCONSISTENCIA == null)))
        {
            // All six fields are taken with the flag set to true. The order of the copies below is
            // COD, DATA, HORA, LINK, SEQUENCIA, SERIECOD, and it differs from the order of these
            // lookups.
            System.Xml.XmlNode eData = Module1.jjb(((CConexaoNFSeBase*)(c)), "DATA", RetDoc, 0, "", true);
            System.Xml.XmlNode eLink = Module1.jjb(((CConexaoNFSeBase*)(c)), "LINK", RetDoc, 0, "", true);
            System.Xml.XmlNode eHora = Module1.jjb(((CConexaoNFSeBase*)(c)), "HORA", RetDoc, 0, "", true);
            System.Xml.XmlNode eSequ = Module1.jjb(((CConexaoNFSeBase*)(c)), "SEQUENCIA", RetDoc, 0, "", true);
            System.Xml.XmlNode eSerieCod = Module1.jjb(((CConexaoNFSeBase*)(c)), "SERIECOD", RetDoc, 0, "", true);
            System.Xml.XmlNode eCOD = Module1.jjb(((CConexaoNFSeBase*)(c)), "COD", RetDoc, 0, "", true);

            eRetorno.AppendChild(docControle.ImportNode(eCOD, true));
            eRetorno.AppendChild(docControle.ImportNode(eData, true));
            eRetorno.AppendChild(docControle.ImportNode(eHora, true));
            eRetorno.AppendChild(docControle.ImportNode(eLink, true));
            eRetorno.AppendChild(docControle.ImportNode(eSequ, true));
            eRetorno.AppendChild(docControle.ImportNode(eSerieCod, true));
            eLote.AppendChild(eRetorno);
        }
        else
        {
            if (eINCONSISTENCIA != null)
            {
                System.Xml.XmlElement eConsulta = docControle.CreateElement("INCONSISTENCIA");
                string stemp = string.Empty;
                // Only the direct children named CHAVE or ERRO are joined, with " - " between
                // them, in document order. For example, CHAVE "123" followed by ERRO "Nota
                // inexistente" gives "123 - Nota inexistente". An empty first value adds no
                // separator before the next one.
                for (iErrosConsulta = 0; (iErrosConsulta < eINCONSISTENCIA.ChildNodes.Count); iErrosConsulta = (iErrosConsulta + 1))
                {
                    System.Xml.XmlNode currNode = eINCONSISTENCIA.ChildNodes[iErrosConsulta];
                    if ((((currNode.Name == "CHAVE") || (currNode.Name == "ERRO"))))
                    {
                        if ((string.IsNullOrEmpty(stemp) == false))
                        {
                            stemp = (stemp + " - ");
                        }

                        stemp = (stemp + currNode.InnerText);
                    }
                }

                eConsulta.InnerText = stemp;
                eErros.AppendChild(docControle.ImportNode(eConsulta, true));
            }

            // ListaErrosConsultaLote is added even when there is no INCONSISTENCIA. A reply with
            // no NOTA and no errors therefore leaves an empty error list.
            eLote.AppendChild(eErros);
        }

        return 0;
    }

    /// <summary>
    /// Sends a cancellation. Unlike the other methods, sArquivo is XML text here, not a file path.
    /// The result is written into the status record: f2696 and f2832 are set to 36 on a confirmed
    /// cancellation, and f2696 alone is set to 37 otherwise. Any joined error text is passed to hnm
    /// with &amp;RegNFSeStatus-&gt;f24.
    /// </summary>
    internal static unsafe int iap (CConexaoISSONLINEBase* c, string sArquivo, tagREG_STATUS_NFSE_NFPS* RegNFSeStatus)
    {
        System.Xml.XmlDocument ArquivoDocumento = new System.Xml.XmlDocument();
        ArquivoDocumento.LoadXml(sArquivo);

        string sRetorno = Module1.jiv((CConexaoNFSeBase*)c, ArquivoDocumento.InnerXml);
        // An empty reply returns 1 before ngj runs, so the status record is left untouched.
        if (string.IsNullOrEmpty(sRetorno))
        {
            return 1;
        }

        Module1.ngj((REG_WKDMAHMSUTC*)&RegNFSeStatus->f2656, false);

        System.Xml.XmlDocument RetDoc = new System.Xml.XmlDocument();
        RetDoc.XmlResolver = null;
        RetDoc.LoadXml(sRetorno);

        System.Xml.XmlNode eNota = Module1.jjc(((CConexaoNFSeBase*)(c)), "NOTA", RetDoc, 0, "");
        System.Xml.XmlNode eINCONSISTENCIA = Module1.jjc(((CConexaoNFSeBase*)(c)), "INCONSISTENCIA", RetDoc, 0, "");

        if ((((eNota != null) && (eINCONSISTENCIA == null))))
        {
            // Cancedo realizado com êxito
            if ((((eNota.InnerText.Contains("Cancelada") == true) && (eNota.InnerText.Contains("Sucesso") == true))))
            {
                RegNFSeStatus->f2696 = 36;
                RegNFSeStatus->f2832 = 36;
            }
            else
            {
                // Erro WS
                RegNFSeStatus->f2696 = 37;
            }
        }
        else
        {
            // This branch is taken when NOTA is missing or INCONSISTENCIA is present. Either way
            // f2696 becomes 37, and f2832 is left as it was.
            RegNFSeStatus->f2696 = 37;
            if ((eINCONSISTENCIA != null))
            {
                string stemp = string.Empty;
                int iErrojConsultarChaveAcesso;
                // The error text is built as in iam, from CHAVE and ERRO children joined with " -
                // ". It is trimmed before being handed to hnm.
                for (iErrojConsultarChaveAcesso = 0; (iErrojConsultarChaveAcesso < eINCONSISTENCIA.ChildNodes.Count); iErrojConsultarChaveAcesso = (iErrojConsultarChaveAcesso + 1))
                {
                    System.Xml.XmlNode currNode = eINCONSISTENCIA.ChildNodes[iErrojConsultarChaveAcesso];
                    if ((((currNode.Name == "CHAVE") || (currNode.Name == "ERRO"))))
                    {
                        if ((string.IsNullOrEmpty(stemp) == false))
                        {
                            stemp = (stemp + " - ");
                        }

                        stemp = (stemp + currNode.InnerText);
                    }
                }

                Module1.hnm(stemp.Trim(), &RegNFSeStatus->f24);
            }
        }

        return 0;
    }

    internal static unsafe string iaw (CConexaoItabira* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// Gives the lot element an Id made of "IdLote" and the lot number, so sNumLote "15" gives
    /// "IdLote15". The versao attribute comes from hgn. A null element is ignored.
    /// </summary>
    internal static unsafe void iax (CConexaoItabira* c, System.Xml.XmlElement eLote, string sNumLote)
    {
        if ((eLote != null))
        {
            eLote.SetAttribute("Id", string.Format("IdLote{0}", sNumLote));
            eLote.SetAttribute("versao", Module1.hgn(((CConexaoNFSeBase*)(c))));
        }
    }

    internal static unsafe void iay (CConexaoItabira* c, System.Xml.XmlElement eCabec)
    {
    }

    internal static unsafe string iaz (CConexaoItabira* c, string sDadosMsg)
    {
        // Every occurrence of the schema URL is deleted from the message text. iba, ibb and ibc
        // below do exactly the same.
        return sDadosMsg.Replace("http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd", "");
    }
    internal static unsafe string iba (CConexaoItabira* c, string sDadosMsg)
    {
        return sDadosMsg.Replace("http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd", "");
    }

    internal static unsafe string ibb (CConexaoItabira* c, string sDadosMsg)
    {
        return sDadosMsg.Replace("http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd", "");
    }

    internal static unsafe string ibc (CConexaoItabira* c, string sDadosMsg)
    {
        return sDadosMsg.Replace("http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd", "");
    }

    /// <summary>
    /// Sends a lot through RecepcionarLoteRps on the generation binding. Both branches fill the
    /// header's versao and versaoDados with the same hgn value, and they hand the proxy and sURL to
    /// jiz before the call. Only the proxy namespace differs.
    /// </summary>
    internal static unsafe string ibd (CConexaoItabira* c, string sURL, string sDadosMsg)
    {
        if (((sbyte)((((Module1.nfo(((CWKDadosDF_MestreNFSe*)(&c->f1392))) == 2)) ? 1 : 0)) != 0))
        {
            selrovia.Itabira_Hom.BasicHttpBinding_INFSEGeracao WSProxy = new selrovia.Itabira_Hom.BasicHttpBinding_INFSEGeracao();
            selrovia.Itabira_Hom.Cabecalho WSHeader = new selrovia.Itabira_Hom.Cabecalho();

            string sVersao = Module1.hgn(((CConexaoNFSeBase*)(c)));
            WSHeader.versao = sVersao;
            WSHeader.versaoDados = sVersao;

            WSProxy.cabecalho = WSHeader;

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.RecepcionarLoteRps(sDadosMsg);
        }
        else
        {
            selrovia.Itabira_Pro.BasicHttpBinding_INFSEGeracao WSProxy = new selrovia.Itabira_Pro.BasicHttpBinding_INFSEGeracao();
            selrovia.Itabira_Pro.Cabecalho WSHeader = new selrovia.Itabira_Pro.Cabecalho();

            string sVersao = Module1.hgn(((CConexaoNFSeBase*)(c)));
            WSHeader.versao = sVersao;
            WSHeader.versaoDados = sVersao;

            WSProxy.cabecalho = WSHeader;

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.RecepcionarLoteRps(sDadosMsg);
        }
    }

    /// <summary>
    /// Same pattern as ibd, but on the query binding (INFSEConsultas), calling ConsultarLoteRps.
    /// </summary>
    internal static unsafe string ibe (CConexaoItabira* c, string sURL, string sDadosMsg)
    {
        if (((sbyte)((((Module1.nfo(((CWKDadosDF_MestreNFSe*)(&c->f1392))) == 2)) ? 1 : 0)) != 0))
        {
            selrovia.Itabira_Hom.BasicHttpBinding_INFSEConsultas WSProxy = new selrovia.Itabira_Hom.BasicHttpBinding_INFSEConsultas();
            selrovia.Itabira_Hom.Cabecalho WSHeader = new selrovia.Itabira_Hom.Cabecalho();

            string sVersao = Module1.hgn(((CConexaoNFSeBase*)(c)));
            WSHeader.versao = sVersao;
            WSHeader.versaoDados = sVersao;

            WSProxy.cabecalho = WSHeader;

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.ConsultarLoteRps(sDadosMsg);
        }
        else
        {
            selrovia.Itabira_Pro.BasicHttpBinding_INFSEConsultas WSProxy = new selrovia.Itabira_Pro.BasicHttpBinding_INFSEConsultas();
            selrovia.Itabira_Pro.Cabecalho WSHeader = new selrovia.Itabira_Pro.Cabecalho();

            string sVersao = Module1.hgn(((CConexaoNFSeBase*)(c)));
            WSHeader.versao = sVersao;
            WSHeader.versaoDados = sVersao;

            WSProxy.cabecalho = WSHeader;

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.ConsultarLoteRps(sDadosMsg);
        }
    }

    /// <summary>
    /// Same pattern as ibd, on the generation binding, calling CancelarNfse.
    /// </summary>
    internal static unsafe string ibg (CConexaoItabira* c, string sURL, string sDadosMsg)
    {
        if (((sbyte)((((Module1.nfo(((CWKDadosDF_MestreNFSe*)(&c->f1392))) == 2)) ? 1 : 0)) != 0))
        {
            selrovia.Itabira_Hom.BasicHttpBinding_INFSEGeracao WSProxy = new selrovia.Itabira_Hom.BasicHttpBinding_INFSEGeracao();
            selrovia.Itabira_Hom.Cabecalho WSHeader = new selrovia.Itabira_Hom.Cabecalho();

            string sVersao = Module1.hgn(((CConexaoNFSeBase*)(c)));
            WSHeader.versao = sVersao;
            WSHeader.versaoDados = sVersao;

            WSProxy.cabecalho = WSHeader;

            WSProxy.cabecalho = WSHeader;

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.CancelarNfse(sDadosMsg);
        }
        else
        {
            selrovia.Itabira_Pro.BasicHttpBinding_INFSEGeracao WSProxy = new selrovia.Itabira_Pro.BasicHttpBinding_INFSEGeracao();
            selrovia.Itabira_Pro.Cabecalho WSHeader = new selrovia.Itabira_Pro.Cabecalho();

            string sVersao = Module1.hgn(((CConexaoNFSeBase*)(c)));
            WSHeader.versao = sVersao;
            WSHeader.versaoDados = sVersao;

            WSProxy.cabecalho = WSHeader;

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.CancelarNfse(sDadosMsg);
        }
    }

    /// <summary>
    /// Same pattern as ibd, on the generation binding, calling SubstituirNfse.
    /// </summary>
    internal static unsafe string ibh (CConexaoItabira* c, string sURL, string sDadosMsg)
    {
        if (((sbyte)((((Module1.nfo(((CWKDadosDF_MestreNFSe*)(&c->f1392))) == 2)) ? 1 : 0)) != 0))
        {
            selrovia.Itabira_Hom.BasicHttpBinding_INFSEGeracao WSProxy = new selrovia.Itabira_Hom.BasicHttpBinding_INFSEGeracao();
            selrovia.Itabira_Hom.Cabecalho WSHeader = new selrovia.Itabira_Hom.Cabecalho();

            string sVersao = Module1.hgn(((CConexaoNFSeBase*)(c)));
            WSHeader.versao = sVersao;
            WSHeader.versaoDados = sVersao;

            WSProxy.cabecalho = WSHeader;

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.SubstituirNfse(sDadosMsg);
        }
        else
        {
            selrovia.Itabira_Pro.BasicHttpBinding_INFSEGeracao WSProxy = new selrovia.Itabira_Pro.BasicHttpBinding_INFSEGeracao();
            selrovia.Itabira_Pro.Cabecalho WSHeader = new selrovia.Itabira_Pro.Cabecalho();

            string sVersao = Module1.hgn(((CConexaoNFSeBase*)(c)));
            WSHeader.versao = sVersao;
            WSHeader.versaoDados = sVersao;

            WSProxy.cabecalho = WSHeader;

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.SubstituirNfse(sDadosMsg);
        }
    }

    /// <summary>
    /// Same pattern as ibe, on the query binding, calling ConsultarNfsePorRps.
    /// </summary>
    internal static unsafe string ibi (CConexaoItabira* c, string sURL, string sDadosMsg)
    {
        if (((sbyte)((((Module1.nfo(((CWKDadosDF_MestreNFSe*)(&c->f1392))) == 2)) ? 1 : 0)) != 0))
        {
            selrovia.Itabira_Hom.BasicHttpBinding_INFSEConsultas WSProxy = new selrovia.Itabira_Hom.BasicHttpBinding_INFSEConsultas();
            selrovia.Itabira_Hom.Cabecalho WSHeader = new selrovia.Itabira_Hom.Cabecalho();

            string sVersao = Module1.hgn(((CConexaoNFSeBase*)(c)));
            WSHeader.versao = sVersao;
            WSHeader.versaoDados = sVersao;

            WSProxy.cabecalho = WSHeader;

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.ConsultarNfsePorRps(sDadosMsg);
        }
        else
        {
            selrovia.Itabira_Pro.BasicHttpBinding_INFSEConsultas WSProxy = new selrovia.Itabira_Pro.BasicHttpBinding_INFSEConsultas();
            selrovia.Itabira_Pro.Cabecalho WSHeader = new selrovia.Itabira_Pro.Cabecalho();

            string sVersao = Module1.hgn(((CConexaoNFSeBase*)(c)));
            WSHeader.versao = sVersao;
            WSHeader.versaoDados = sVersao;

            WSProxy.cabecalho = WSHeader;

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.ConsultarNfsePorRps(sDadosMsg);
        }
    }

    internal static unsafe string ibl (CConexaoItabirito* c)
    {
        return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
    }

    /// <summary>
    /// A new array is built on every call, so a caller that changes it does not affect later calls.
    /// </summary>
    internal static unsafe string[] ibm (CConexaoItabirito* c)
    {
        string[] sArquivoControle = { "A31", "A32" };
        return sArquivoControle;
    }

    internal static unsafe string ibq (CConexaoItabirito* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// Sets the default namespace from hdx, the versao from hgn and the dsig prefix on the header
    /// element. There is no null test here, unlike icj.
    /// </summary>
    internal static unsafe void ibr (CConexaoItabirito* c, System.Xml.XmlElement eCabec)
    {
        eCabec.SetAttribute("xmlns", Module1.hdx(((CConexaoNFSeBase*)(c))));
        eCabec.SetAttribute("versao", Module1.hgn(((CConexaoNFSeBase*)(c))));
        eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
    }
    internal static unsafe string Itabirito_MontarEnvelope (CConexaoItabirito* c, string sMensagemXml, int iEnum)
    {
        string sMetodo = string.Empty;

        // The operation names map as 0 = RecepcionarLoteRpsSincrono, 1 = ConsultarLoteRps, 2 =
        // ConsultarNfsePorRps and 4 = CancelarNfse. Any other value, 3 included, leaves sMetodo
        // empty, and the message is returned without an envelope.
        switch (iEnum)
        {
            case 0:
                sMetodo = "RecepcionarLoteRpsSincrono";
                break;
            case 1:
                sMetodo = "ConsultarLoteRps";
                break;
            case 2:
                sMetodo = "ConsultarNfsePorRps";
                break;
            case 4:
                sMetodo = "CancelarNfse";
                break;
        }

        if ((string.IsNullOrEmpty(sMetodo) == false))
        {
            // The provider XML is HTML-encoded and nested as text inside <xml> in an envelope
            // whose operation element is named after sMetodo. For example, iEnum 1 wraps the
            // message as <ws:ConsultarLoteRps><xml>&lt;...&gt;</xml></ws:ConsultarLoteRps>.
            sMensagemXml = string.Format("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ws=\"http://ws.supernova.com.br/\"><soapenv:Header/><soapenv:Body><ws:{0}><xml>{1}</xml></ws:{0}></soapenv:Body></soapenv:Envelope>", sMetodo, System.Net.WebUtility.HtmlEncode(sMensagemXml));
        }

        return sMensagemXml;
    }
    
    /// <summary>
    /// Reads the provider reply. The text of the first "return" element, which the parser has
    /// already unescaped once, is HTML-decoded a second time to give the inner XML. A reply with no
    /// "return" element makes Item(0) null, and reading InnerText then throws.
    /// </summary>
    internal static unsafe string Itabirito_ExtrairRetorno (CConexaoItabirito* c, string sMensagemXml)
    {
        string sRetornoWS;
        System.Xml.XmlDocument XmlRetornoDoc = new System.Xml.XmlDocument();

        XmlRetornoDoc.XmlResolver = null;
        XmlRetornoDoc.LoadXml(sMensagemXml);

        sRetornoWS = System.Net.WebUtility.HtmlDecode(XmlRetornoDoc.GetElementsByTagName("return").Item(0).InnerText);

        // "&amp;" is replaced before the bare "&" so that an encoded ampersand becomes one space
        // rather than "amp;" with a leading space. Any ampersand left after decoding is also
        // blanked, so the caller's LoadXml is not handed a stray entity start.
        sRetornoWS = sRetornoWS.Replace("&amp;", " ");
        sRetornoWS = sRetornoWS.Replace("&", " ");

        return sRetornoWS;
    }

    internal static unsafe string ibv (CConexaoItabirito* c, string sURL, string sMensagemEnvio, int iEnum)
    {
        // Formatacao tipica do provedor
        sMensagemEnvio = Module1.Itabirito_MontarEnvelope(c, sMensagemEnvio, iEnum);
        {
            // The request is posted directly by WebPostAction, not through a generated proxy, so
            // the wrapping and unwrapping are done by Itabirito_MontarEnvelope and Itabirito_ExtrairRetorno.
            string sRetornoWS = WebPostAction.Post(sURL, "", sMensagemEnvio, ((CConexaoNFSeBase*)(c)), true, true, false);
            return Module1.Itabirito_ExtrairRetorno(c, sRetornoWS);
        }
    }

    /// <summary>
    /// Lot Id is "Lote_" plus the number, so "15" gives "Lote_15". Unlike the Itabira version,
    /// versao comes from hfc rather than hgn.
    /// </summary>
    internal static unsafe void ibw (CConexaoItabirito* c, System.Xml.XmlElement eLote, string sNumLote)
    {
        if ((eLote != null))
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            eLote.SetAttribute("versao", Module1.hfc(((CConexaoNFSeBase*)(c))));
        }
    }

    /// <summary>
    /// iby, ibz, ica and icc differ only in the iEnum they pass to ibv: 0, 1, 4 and 2. These pick
    /// the send, lot query, cancellation and query-by-RPS envelopes.
    /// </summary>
    internal static unsafe string iby (CConexaoItabirito* c, string sURL, string sDadosMsg)
    {
        return Module1.ibv(c, sURL, sDadosMsg, 0);
    }

    internal static unsafe string ibz (CConexaoItabirito* c, string sURL, string sDadosMsg)
    {
        return Module1.ibv(c, sURL, sDadosMsg, 1);
    }

    internal static unsafe string ica (CConexaoItabirito* c, string sURL, string sDadosMsg)
    {
        return Module1.ibv(c, sURL, sDadosMsg, 4);
    }

    /// <summary>
    /// This is passed through unchanged to ibs, with no envelope and no post.
    /// </summary>
    internal static unsafe string icb (CConexaoItabirito* c, string sDadosMsg)
    {
        return Module1.ibs(c, sDadosMsg);
    }

    internal static unsafe string icc (CConexaoItabirito* c, string sURL, string sDadosMsg)
    {
        return Module1.ibv(c, sURL, sDadosMsg, 2);
    }

    internal static unsafe string ici (CConexaoItarare* c)
    {
        return "DataHora";
    }

    /// <summary>
    /// Sets the same three attributes as ibr for Itabirito, but skips a null header.
    /// </summary>
    internal static unsafe void icj (CConexaoItarare* c, System.Xml.XmlElement eCabec)
    {
        if ((eCabec != null))
        {
            eCabec.SetAttribute("xmlns", Module1.hdx(((CConexaoNFSeBase*)(c))));
            eCabec.SetAttribute("versao", Module1.hgn(((CConexaoNFSeBase*)(c))));
            eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
        }
    }

    /// <summary>
    /// Builds the same "Lote_{n}" Id and the same hfc-based versao as ibw.
    /// </summary>
    internal static unsafe void ick (CConexaoItarare* c, System.Xml.XmlElement eLote, string sNumLote)
    {
        if ((eLote != null))
        {
            eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
            eLote.SetAttribute("versao", Module1.hfc(((CConexaoNFSeBase*)(c))));
        }
    }

    /// <summary>
    /// Itarare uses one generated proxy class per operation instead of one binding per group. Each
    /// is given sURL through jiz and called with Execute. The class names differ between branches,
    /// for example hRecepcionarLoteRpsSincrono against RecepcionarLoteRpsSincrono.
    /// </summary>
    internal static unsafe string icm (CConexaoItarare* c, string sURL, string sDadosMsg)
    {
        if (((sbyte)((((Module1.nfo(((CWKDadosDF_MestreNFSe*)(&c->f1392))) == 2)) ? 1 : 0)) != 0))
        {
            selrovia.Itarare_RecepcionarLoteRps_Hom.hRecepcionarLoteRpsSincrono WSProxy = new selrovia.Itarare_RecepcionarLoteRps_Hom.hRecepcionarLoteRpsSincrono();

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.Execute(sDadosMsg);
        }
        else
        {
            selrovia.Itarare_RecepcionarLoteRps_Pro.RecepcionarLoteRpsSincrono WSProxy = new selrovia.Itarare_RecepcionarLoteRps_Pro.RecepcionarLoteRpsSincrono();

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.Execute(sDadosMsg);
        }
    }

    internal static unsafe string icn (CConexaoItarare* c, string sURL, string sDadosMsg)
    {
        return string.Empty;
    }

    internal static unsafe string ico (CConexaoItarare* c, string sURL, string sDadosMsg)
    {
        return string.Empty;
    }

    /// <summary>
    /// Same pattern as icm, with the ConsultarNfsePorRps proxies.
    /// </summary>
    internal static unsafe string icp (CConexaoItarare* c, string sURL, string sDadosMsg)
    {
        if (((sbyte)((((Module1.nfo(((CWKDadosDF_MestreNFSe*)(&c->f1392))) == 2)) ? 1 : 0)) != 0))
        {
            selrovia.Itarare_Consulta_Hom.hConsultarNfsePorRps WSProxy = new selrovia.Itarare_Consulta_Hom.hConsultarNfsePorRps();

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.Execute(sDadosMsg);
        }
        else
        {
            selrovia.Itarare_Consulta_Pro.ConsultarNfsePorRps WSProxy = new selrovia.Itarare_Consulta_Pro.ConsultarNfsePorRps();

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.Execute(sDadosMsg);
        }
    }

    /// <summary>
    /// Same pattern as icm, with the CancelarNfse proxies.
    /// </summary>
    internal static unsafe string icr (CConexaoItarare* c, string sURL, string sDadosMsg)
    {
        if (((sbyte)((((Module1.nfo(((CWKDadosDF_MestreNFSe*)(&c->f1392))) == 2)) ? 1 : 0)) != 0))
        {
            selrovia.Itarare_Cancelar_Hom.hCancelarNfse WSProxy = new selrovia.Itarare_Cancelar_Hom.hCancelarNfse();

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.Execute(sDadosMsg);
        }
        else
        {
            selrovia.Itarare_Cancelar_Pro.CancelarNfse WSProxy = new selrovia.Itarare_Cancelar_Pro.CancelarNfse();

            Module1.jiz(((CConexaoNFSeBase*)(c)), WSProxy, sURL);
            return WSProxy.Execute(sDadosMsg);
        }
    }  
    
    /// <summary>
    /// Strips the reply down to its content. It removes the XML declaration, only when written
    /// exactly with double quotes and lowercase utf-8, and every occurrence of the text "tc:".
    /// Types 0 and 1 also remove their response and result wrapper tags. Type 9 returns only the
    /// UrlVisualizacao text. Any other type keeps the wrappers.
    /// </summary>
    internal static unsafe string icz (CConexaoJacarei* c, string sMensagemXml, uint iTipoRequests)
    {
        sMensagemXml = sMensagemXml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
        sMensagemXml = sMensagemXml.Replace("tc:", "");

        // Removing the wrappers for types 0 and 1 works by exact text only. A response tag written
        // with another namespace or another prefix is left in place.
        switch (iTipoRequests)
        {
            case 0:
                sMensagemXml = sMensagemXml.Replace("<RecepcionarLoteRpsResponse xmlns=\"http://www.issnetonline.com.br/webservice/nfd\">", "");
                sMensagemXml = sMensagemXml.Replace("</RecepcionarLoteRpsResponse>", "");
                sMensagemXml = sMensagemXml.Replace("<RecepcionarLoteRpsResult>", "");
                sMensagemXml = sMensagemXml.Replace("</RecepcionarLoteRpsResult>", "");
                break;
            case 1:
                sMensagemXml = sMensagemXml.Replace("<ConsultarLoteRpsResponse xmlns=\"http://www.issnetonline.com.br/webservice/nfd\">", "");
                sMensagemXml = sMensagemXml.Replace("</ConsultarLoteRpsResponse>", "");
                sMensagemXml = sMensagemXml.Replace("<ConsultarLoteRpsResult>", "");
                sMensagemXml = sMensagemXml.Replace("</ConsultarLoteRpsResult>", "");
                break;
            case 9:
                // For type 9 the declaration and the "tc:" prefixes have already been removed, so
                // the parser and jjb see plain element names. The value is looked up with
                // "ConsultarUrlVisualizacaoNfseResposta" as the extra argument.
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(sMensagemXml);
                return Module1.jjb(((CConexaoNFSeBase*)(c)), "UrlVisualizacao", doc, 0, "ConsultarUrlVisualizacaoNfseResposta", true).InnerText;
        }

        return sMensagemXml;
    }

    /// <summary>
    /// Returns a new base SoapHttpClientProtocol with no URL set. Each call gives a separate
    /// instance.
    /// </summary>
    internal static unsafe System.Web.Services.Protocols.SoapHttpClientProtocol ida (CConexaoJacarei* c)
    {
        return new System.Web.Services.Protocols.SoapHttpClientProtocol();
    }

    internal static unsafe string idb (CConexaoJacarei* c, System.Web.Services.Protocols.SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
        return string.Empty;
    }

    internal static unsafe string idc (CConexaoJacarei* c, System.Web.Services.Protocols.SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
        return string.Empty;
    }

    internal static unsafe string idd (CConexaoJacarei* c, System.Web.Services.Protocols.SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
        return string.Empty;
    }

    internal static unsafe string idf (CConexaoJacarei* c, System.Web.Services.Protocols.SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
        return string.Empty;
    }

    internal static unsafe string idg (CConexaoJacarei* c, System.Web.Services.Protocols.SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
        return string.Empty;
    }

    internal static unsafe string idk (CConexaoJoaoMonlevade* c)
    {
        return "DataHoraCancelamento";
    }

    /// <summary>
    /// Only the default namespace from hdx is set. Unlike Itabirito and Itarare, no versao or dsig
    /// prefix is added.
    /// </summary>
    internal static unsafe void idl (CConexaoJoaoMonlevade* c, System.Xml.XmlElement eCabec)
    {
        if (((eCabec != null)))
        {
            eCabec.SetAttribute("xmlns", Module1.hdx(((CConexaoNFSeBase*)(c))));
        }
    }

    /// <summary>
    /// Uses a lowercase "id" attribute and adds no versao, unlike the other cities, which write
    /// "Id" and versao. For example, "15" gives id="Lote_15".
    /// </summary>
    internal static unsafe void idm (CConexaoJoaoMonlevade* c, System.Xml.XmlElement eLote, string sNumLote)
    {
        if (((eLote != null)))
        {
            eLote.SetAttribute("id", string.Format("Lote_{0}", sNumLote));
        }
    }

    /// <summary>
    /// Builds the two-string value for the Simplissweb_Homologacao proxies. idn(c) must run first,
    /// because the strings are read afterwards from nfp(&amp;c-&gt;f6292) into P1 and from
    /// nfp(&amp;c-&gt;f6288) into P2. The string(sbyte*) constructor reads each as a
    /// zero-terminated byte string in the system default code page.
    /// </summary>
    internal static unsafe selrovia.Simplissweb_Homologacao.ddDuasStrings ido (CConexaoJoaoMonlevade* c)
    {
        Module1.idn(c);
        selrovia.Simplissweb_Homologacao.ddDuasStrings retorno = new selrovia.Simplissweb_Homologacao.ddDuasStrings();
        retorno.P1 = new string(Module1.nfp(&c->f6292));
        retorno.P2 = new string(Module1.nfp(&c->f6288));
        return retorno;
    }

    /// <summary>
    /// Identical to ido except that it builds the Simplissweb_JoaoMonlevade_Pro type. Both must
    /// keep f6292 in P1 and f6288 in P2.
    /// </summary>
    internal static unsafe selrovia.Simplissweb_JoaoMonlevade_Pro.ddDuasStrings idp (CConexaoJoaoMonlevade* c)
    {
        Module1.idn(c);
        selrovia.Simplissweb_JoaoMonlevade_Pro.ddDuasStrings retorno = new selrovia.Simplissweb_JoaoMonlevade_Pro.ddDuasStrings();
        retorno.P1 = new string(Module1.nfp(&c->f6292));
        retorno.P2 = new string(Module1.nfp(&c->f6288));
        return retorno;
    }
}
