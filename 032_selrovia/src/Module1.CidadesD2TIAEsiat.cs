/*
 * Builds and updates the control XML files that several city NF-e service variants use, and sends,
 * queries and cancels through those cities' SOAP clients. A control file starts as a LoteInfo
 * skeleton with empty status flags and a Lote element. The source RPS document is copied under
 * that Lote element and the RPS file is then deleted. The send and query methods reload that file,
 * call the service through shared helpers, record flags and the returned nodes in it, and save it
 * again. Connection pointers are cast to base types to reach shared helpers, and some fields are
 * read at fixed byte offsets.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Web.Services.Protocols;
using System.Xml;

internal unsafe partial class Module1 {

	/// <summary>
	/// Writes the root LoteInfo, five empty flag elements and Lote holding an empty sTagRps
	/// element. The writer creates or overwrites the file, so callers check for an existing control
	/// file first.
	/// </summary>
	private static void EscreverEsqueletoControle(string sArquivoControle, string sTagRps) {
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
		writer.WriteStartElement(sTagRps);
		writer.WriteEndElement();
		writer.WriteEndElement();
		writer.WriteEndElement();
		// Flush and Close must finish before the callers reopen the same path with
		// XmlDocument.Load, or the reload would find a locked or incomplete file.
		writer.Flush();
		writer.Close();
	}

	private static int CriarArquivoControleListaRps(string sArquivo) {
		// Opening with FileMode.Open throws when the RPS file is missing or locked, before any
		// other work is done.
		File.Open(sArquivo, FileMode.Open).Close();
		// Replace is case-sensitive and changes every "RPS", so "LOTE_RPS_7.xml" becomes
		// "LOTE_CONTROL_7.xml" but a lowercase "rps" is left alone.
		string sArquivoControle = sArquivo.Replace("RPS", "CONTROL");
		// An unchanged name would make the control path equal the source path, and the source is
		// deleted at the end.
		if (sArquivoControle == sArquivo) {
			throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
		}
		// A control file that already exists is kept untouched and only the new RPS file is
		// removed, so calling this again does not rebuild the control file.
		if (File.Exists(sArquivoControle)) {
			File.Delete(sArquivo);
			return 0;
		}
		XmlDocument docRps = new XmlDocument();
		try {
			docRps.Load(sArquivo);
		} catch (Exception ex) {
			// Parse errors are rethrown with a fixed error code and the parser message. The
			// skeleton is written only after a successful parse, so malformed input leaves no
			// control file behind.
			throw new CNFSAUTOException(string.Format("Arquivo Xml não é bem-formado ou há algum problema desconhcido.\n{0}", ex.Message), -2147216614);
		}
		EscreverEsqueletoControle(sArquivoControle, "ListaRps");
		XmlDocument docControle = new XmlDocument();
		docControle.Load(sArquivoControle);
		// If no ListaRps node is found, the RPS content is not copied, but the file is still saved
		// and the source is still deleted.
		XmlNode nodeListaRps = nan("ListaRps", docControle, 0, string.Empty);
		if (nodeListaRps != null) {
			// ImportNode with deep=true copies the whole RPS tree into the control document,
			// because nodes owned by another XmlDocument cannot be appended directly.
			nodeListaRps.AppendChild(docControle.ImportNode(docRps.DocumentElement, true));
		}
		docControle.Save(sArquivoControle);
		File.Delete(sArquivo);
		return 0;
	}

	/// <summary>
	/// Follows the same steps as the ListaRps variant, but the target element is Rps, there is no
	/// up-front open probe, and Load errors propagate unwrapped. Those errors occur before the
	/// skeleton is written.
	/// </summary>
	internal static int D2TIBase_CriarArquivoControle(CConexaoD2TIBase* c, string sArquivo) {
		string sArquivoControle = sArquivo.Replace("RPS", "CONTROL");
		if (sArquivoControle == sArquivo) {
			throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
		}
		if (File.Exists(sArquivoControle)) {
			File.Delete(sArquivo);
			return 0;
		}
		XmlDocument docRps = new XmlDocument();
		docRps.Load(sArquivo);
		EscreverEsqueletoControle(sArquivoControle, "Rps");
		XmlDocument docControle = new XmlDocument();
		docControle.Load(sArquivoControle);
		XmlNode nodeRps = jjc((CConexaoNFSeBase*)c, "Rps", docControle, 0, "");
		if (nodeRps != null) {
			nodeRps.AppendChild(docControle.ImportNode(docRps.DocumentElement, true));
		}
		docControle.Save(sArquivoControle);
		File.Delete(sArquivo);
		return 0;
	}

	internal static int D2TIBase_EnviarLote(CConexaoD2TIBase* c, string sArquivo) {
		// Reads the int at byte offset 388 of the connection as a flag. When the flag is set and
		// nam() returns true, the send is skipped and 1 is returned.
		bool bVerificar = *(int*)((byte*)c + 388) != 0;
		if (bVerificar && nam()) {
			return 1;
		}
		XmlDocument docControle = new XmlDocument();
		// sArquivo here is the control file, not a raw RPS file.
		docControle.Load(sArquivo);
		try {
			// A nonzero result from iqm ends with 1, but the finally block still writes the
			// control document back.
			if (iqm((CConexaoNFSe*)c, docControle) != 0) {
				return 1;
			}
			XmlNode nodeEnviou = jjb((CConexaoNFSeBase*)c, "ConseguiuEnviarLote", docControle, 0, "", true);
			// When ConseguiuEnviarLote already holds "1", the lot is not sent again, so a repeated
			// call after success only rewrites the file.
			if (nodeEnviou.InnerText != "1") {
				XmlDocument docRps = new XmlDocument();
				// The same file is loaded into a second document so that removing Extensions from
				// the payload does not change the control document saved later.
				docRps.Load(sArquivo);
				XmlNode nodeExtensions = jjc((CConexaoNFSeBase*)c, "Extensions", docRps, 0, "");
				if (nodeExtensions != null) {
					nodeExtensions.ParentNode.RemoveChild(nodeExtensions);
				}
				string sLote = jjb((CConexaoNFSeBase*)c, "nfseLote", docRps, 0, "", true).OuterXml;
				string sRetorno = jit((CConexaoNFSeBase*)c, sLote);
				// On an empty reply the flag stays unset, so a later call will try to send again.
				if (string.IsNullOrEmpty(sRetorno)) {
					throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", -2147467259);
				}
				XmlDocument docRetorno = new XmlDocument();
				docRetorno.XmlResolver = null;
				docRetorno.LoadXml(sRetorno);
				// The flag is set only after the reply parses as XML. A LoadXml failure leaves it
				// unset for a retry.
				nodeEnviou.InnerText = "1";
				XmlNode nodeLote = jjb((CConexaoNFSeBase*)c, "Lote", docControle, 0, "", true);
				XmlElement eDadosLote = docControle.CreateElement("DadosLote");
				XmlElement eDadosNFSe = docControle.CreateElement("DadosNFSe");
				XmlElement eErros = docControle.CreateElement("ListaErrosEnvioLote");
				XmlNode nodeErros = jjc((CConexaoNFSeBase*)c, "erros", docRetorno, 0, "");
				XmlNode nodeProtocolo = jjc((CConexaoNFSeBase*)c, "protocolo", docRetorno, 0, "");
				XmlNode nodeStatus = jjc((CConexaoNFSeBase*)c, "codigoStatus", docRetorno, 0, "");
				XmlNode nodeNumeroNota = jjc((CConexaoNFSeBase*)c, "numeroNota", docRetorno, 0, "");
				XmlNode nodeChave = jjc((CConexaoNFSeBase*)c, "chaveSeguranca", docRetorno, 0, "");
				XmlNode nodeLink = jjc((CConexaoNFSeBase*)c, "linkPdfNota", docRetorno, 0, "");
				// With no erros node, protocolo and codigoStatus always go into DadosLote. For
				// status "100", chaveSeguranca, numeroNota and linkPdfNota are also copied into
				// DadosNFSe, which is appended first.
				if (nodeErros == null) {
					if (nodeStatus.InnerText == "100") {
						eDadosNFSe.AppendChild(docControle.ImportNode(nodeChave, true));
						eDadosNFSe.AppendChild(docControle.ImportNode(nodeNumeroNota, true));
						eDadosNFSe.AppendChild(docControle.ImportNode(nodeLink, true));
						nodeLote.AppendChild(eDadosNFSe);
					}
					eDadosLote.AppendChild(docControle.ImportNode(nodeProtocolo, true));
					eDadosLote.AppendChild(docControle.ImportNode(nodeStatus, true));
					nodeLote.AppendChild(eDadosLote);
				} else {
					// The whole erros node is stored under ListaErrosEnvioLote, and the lot data
					// elements are not added.
					eErros.AppendChild(docControle.ImportNode(nodeErros, true));
					nodeLote.AppendChild(eErros);
				}
			}
		} finally {
			// The finally block saves the flag and any results through naq even when an exception
			// escaped, as long as the file still exists.
			if (File.Exists(sArquivo)) {
				naq(docControle, sArquivo);
			}
		}
		return 0;
	}

	internal static int D2TIBase_ConsultarStatusNFSe(CConexaoD2TIBase* c, string sArquivo, tagREG_STATUS_NFSE_NFPS* RegNFSeStatus) {
		XmlDocument docConsulta = new XmlDocument();
		// sArquivo is parsed as XML text with LoadXml, not opened as a path.
		docConsulta.LoadXml(sArquivo);
		XmlNode nodeExtensions = jjc((CConexaoNFSeBase*)c, "Extensions", docConsulta, 0, "");
		if (nodeExtensions != null) {
			nodeExtensions.ParentNode.RemoveChild(nodeExtensions);
		}
		string sRetorno = jiv((CConexaoNFSeBase*)c, docConsulta.InnerXml);
		if (string.IsNullOrEmpty(sRetorno)) {
			// An empty reply returns 1 and leaves the status record untouched.
			return 1;
		}
		// ngj runs on the date-time field at offset 2656 before the reply is parsed. It still runs
		// if the later LoadXml throws.
		ngj((REG_WKDMAHMSUTC*)((byte*)RegNFSeStatus + 2656), false);
		XmlDocument docRetorno = new XmlDocument();
		docRetorno.XmlResolver = null;
		docRetorno.LoadXml(sRetorno);
		XmlNode nodeErros = jjc((CConexaoNFSeBase*)c, "erros", docRetorno, 0, "");
		XmlNode nodeStatus = jjc((CConexaoNFSeBase*)c, "codigoStatus", docRetorno, 0, "");
		if (nodeErros == null) {
			// Status "100" without errors writes 36 to the short at offset 2696 and to the byte at
			// offset 2832. Any other status, or any erros node, writes 37 to the short only.
			if (nodeStatus.InnerText == "100") {
				*(short*)((byte*)RegNFSeStatus + 2696) = 36;
				*(sbyte*)((byte*)RegNFSeStatus + 2832) = 36;
			} else {
				*(short*)((byte*)RegNFSeStatus + 2696) = 37;
			}
		} else {
			*(short*)((byte*)RegNFSeStatus + 2696) = 37;
			// Up to 10 erro entries are copied into 264-byte slots starting at offset 24. The
			// description goes at the slot start and the code 8 bytes before it. For example, the
			// third error (iErro=2) gets its description at 552 and its code at 544. Entries after
			// the tenth are dropped.
			int iErro = 0;
			byte* pErro = (byte*)RegNFSeStatus + 24;
			// Each lookup passes the running index and "erros" as the parent name. The loop stops
			// at the first index that finds nothing.
			XmlNode nodeErro = jjc((CConexaoNFSeBase*)c, "erro", docRetorno, 0, "erros");
			while (nodeErro != null && iErro < 10) {
				hqh(nodeErro["codigo"].InnerText.Trim(), (a.cv*)(pErro - 8));
				hnm(nodeErro["descricao"].InnerText.Trim(), (a.ct*)pErro);
				iErro++;
				pErro += 264;
				nodeErro = jjc((CConexaoNFSeBase*)c, "erro", docRetorno, iErro, "erros");
			}
		}
		return 0;
	}

	/// <summary>
	/// An nfo value of 2 is rejected here with an exception. Every other value gets the production
	/// Servicos client.
	/// </summary>
	internal static SoapHttpClientProtocol Dourados_CriarServico(CConexaoDourados* c) {
		if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2) {
			throw new CNFSAUTOException("Não existe ambiente de homologação para esta prefeitura.");
		}
		return new selrovia.Dourados_Pro.Servicos();
	}

	/// <summary>
	/// This wrapper and the four below cast Service to the production Servicos type. They therefore
	/// need the object returned by Dourados_CriarServico, and any other client type throws
	/// InvalidCastException.
	/// </summary>
	internal static string Dourados_RecepcionarLoteRps(CConexaoDourados* c, SoapHttpClientProtocol Service, string sMensagemEnvio) {
		return ((selrovia.Dourados_Pro.Servicos)Service).RecepcionarLoteRps(sMensagemEnvio);
	}

	internal static string Dourados_ConsultarLoteRps(CConexaoDourados* c, SoapHttpClientProtocol Service, string sMensagemEnvio) {
		return ((selrovia.Dourados_Pro.Servicos)Service).ConsultarLoteRps(sMensagemEnvio);
	}

	internal static string Dourados_ConsultarNFSePorRps(CConexaoDourados* c, SoapHttpClientProtocol Service, string sMensagemEnvio) {
		return ((selrovia.Dourados_Pro.Servicos)Service).ConsultaNFSePorRPS(sMensagemEnvio);
	}

	internal static string Dourados_CancelarNfse(CConexaoDourados* c, SoapHttpClientProtocol Service, string sMensagemEnvio) {
		return ((selrovia.Dourados_Pro.Servicos)Service).CancelarNfse(sMensagemEnvio);
	}

	internal static string Dourados_ConsultarUrlVisualizacaoNfse(CConexaoDourados* c, SoapHttpClientProtocol Service, string sMensagemEnvio) {
		return ((selrovia.Dourados_Pro.Servicos)Service).ConsultarUrlVisualizacaoNfse(sMensagemEnvio);
	}

	/// <summary>
	/// Sets the element's xmlns attribute from hdx. iEnum is not used.
	/// </summary>
	internal static void EL_ConfigurarConsulta(CConexaoEL* c, XmlElement eConsulta, int iEnum) {
		if (eConsulta != null) {
			eConsulta.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// With Formatting.None and no declaration in the document, protocol "123" yields
	/// "&lt;ConsultarLoteRpsEnvio&gt;&lt;numeroProtocolo&gt;123&lt;/numeroProtocolo&gt;&lt;/ConsultarLoteRpsEnvio&gt;".
	/// The protocol text is escaped by the writer.
	/// </summary>
	internal static string EL_GerarXmlConsultaLote(CConexaoEL* c, string sProtocolo) {
		XmlDocument doc = new XmlDocument();
		StringWriter sw = new StringWriter();
		XmlTextWriter writer = new XmlTextWriter(sw);
		writer.Formatting = Formatting.None;
		XmlElement eConsulta = doc.CreateElement("ConsultarLoteRpsEnvio");
		XmlElement eProtocolo = doc.CreateElement("numeroProtocolo");
		eProtocolo.AppendChild(doc.CreateTextNode(sProtocolo));
		eConsulta.AppendChild(eProtocolo);
		doc.AppendChild(eConsulta);
		doc.WriteTo(writer);
		sw.Flush();
		return sw.ToString();
	}

	internal static void EL_ConfigurarEnvioLote(CConexaoEL* c, XmlElement eEnvioLote) {
		if (eEnvioLote != null) {
			eEnvioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// sXmlRPS is inserted as raw text without escaping, so it must already be a well-formed XML
	/// fragment. WriteAllText overwrites any file at the path returned by iqj.
	/// </summary>
	internal static string EL_GerarArquivoRps(CConexaoEL* c, string sXmlRPS) {
		string sConteudo = string.Format("<LoteInfo><ListaRps>{0}</ListaRps></LoteInfo>", sXmlRPS);
		string sArquivo = iqj((CConexaoNFSe*)c, ".xml");
		File.WriteAllText(sArquivo, sConteudo);
		return sArquivo;
	}

	/// <summary>
	/// EL, Elotech and Esiat all build their control file through the shared ListaRps routine.
	/// </summary>
	internal static int EL_CriarArquivoControle(CConexaoEL* c, string sArquivo) {
		return CriarArquivoControleListaRps(sArquivo);
	}

	internal static int EL_ConsultarLote(CConexaoEL* c, XmlDocument docLote) {
		XmlNode nodeConsultou = nan("ConseguiuConsultarNFSe", docLote, 0, string.Empty);
		XmlNode nodeReferencia = jjb((CConexaoNFSeBase*)c, docLote.DocumentElement);
		// The lot is queried by the numeroProtocolo text stored in the control document.
		XmlNode nodeProtocolo = jjb((CConexaoNFSeBase*)c, "numeroProtocolo", docLote, 0, "", true);
		string sConsulta = EL_GerarXmlConsultaLote(c, nodeProtocolo.InnerText);
		string sRetorno = jiu((CConexaoNFSeBase*)c, sConsulta);
		// An empty reply sets ConseguiuConsultarNFSe to "0". The method then throws when iqn
		// returns 0 and returns 1 otherwise.
		if (string.IsNullOrEmpty(sRetorno)) {
			nodeConsultou.InnerText = "0";
			if (iqn((CConexaoNFSe*)c, docLote, nodeReferencia) == 0) {
				throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", 0);
			}
			return 1;
		}
		XmlDocument docRetorno = new XmlDocument();
		docRetorno.XmlResolver = null;
		docRetorno.LoadXml(sRetorno);
		// A reply root with no children is handled exactly like an empty reply.
		if (docRetorno.DocumentElement.ChildNodes.Count == 0) {
			nodeConsultou.InnerText = "0";
			if (iqn((CConexaoNFSe*)c, docLote, nodeReferencia) == 0) {
				throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", 0);
			}
			return 1;
		}
		// A single child whose text contains "EL68" returns 1 without touching the consulted flag.
		if (docRetorno.DocumentElement.ChildNodes.Count == 1 && docRetorno.DocumentElement.ChildNodes[0].InnerText.Contains("EL68")) {
			return 1;
		}
		nodeConsultou.InnerText = "1";
		XmlNode nodeSituacao = nan("situacao", docRetorno, 0, string.Empty);
		// For situacao "A", every child of the reply root is copied into the first child of
		// ListaRps. The method returns 1 if ListaRps is missing or has no children.
		if (nodeSituacao != null && nodeSituacao.InnerText == "A") {
			XmlNode nodeListaRps = nan("ListaRps", docLote, 0, string.Empty);
			if (nodeListaRps == null) {
				return 1;
			}
			foreach (XmlNode nodeRps in nodeListaRps.ChildNodes) {
				foreach (XmlNode nodeItem in docRetorno.DocumentElement.ChildNodes) {
					nodeRps.AppendChild(docLote.ImportNode(nodeItem, true));
				}
				// This return inside the loop means only the first RPS under ListaRps receives the
				// reply data.
				return 0;
			}
			return 1;
		}
		// Any other situacao, or none at all, stores the reply children under ErroConsultaLote in
		// Lote. The method still returns 0, even when Lote is not found and nothing is appended.
		XmlElement eErroConsulta = docLote.CreateElement("ErroConsultaLote");
		foreach (XmlNode nodeItem in docRetorno.DocumentElement.ChildNodes) {
			eErroConsulta.AppendChild(docLote.ImportNode(nodeItem, true));
		}
		XmlNode nodeLote = nan("Lote", docLote, 0, "LoteInfo");
		if (nodeLote != null) {
			nodeLote.AppendChild(eErroConsulta);
		}
		return 0;
	}

	internal static void EL_ConfigurarCancelamento(CConexaoEL* c, XmlElement eCancelaLote) {
		if (eCancelaLote != null) {
			eCancelaLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// The first byte of cOut is zeroed, so a null input yields an empty string. Other input is cut
	/// to at most 5 characters, so "123456" becomes "12345", and is copied through a temporary ANSI
	/// buffer that is freed after hrp copies it.
	/// </summary>
	internal static sbyte* CopiarStringLimitada(string sIn, a.dc* cOut) {
		*(sbyte*)cOut = 0;
		if (sIn != null) {
			int iTamanho = sIn.Length < 5 ? sIn.Length : 5;
			IntPtr pTexto = Marshal.StringToHGlobalAnsi(sIn.Substring(0, iTamanho));
			hrp(cOut, (sbyte*)pTexto.ToPointer());
			Marshal.FreeHGlobal(pTexto);
		}
		return (sbyte*)cOut;
	}

	/// <summary>
	/// Fixed path of the RPS identification node used by the Elotech variants.
	/// </summary>
	internal static string ElotechBase_GetCaminhoIdentificacaoRps(CConexaoElotechBase* c) {
		return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
	}

	/// <summary>
	/// Returns an empty array, so no tags are supplied for these connections.
	/// </summary>
	internal static string[] ElotechBase_GetListaTags(CConexaoElotechBase* c) {
		return new string[0];
	}

	/// <summary>
	/// Left empty, so the Elotech header and lot elements keep whatever the caller built.
	/// </summary>
	internal static void ElotechBase_ConfigurarCabecalho(CConexaoElotechBase* c, XmlElement eCabec) {
	}

	internal static void ElotechBase_ConfigurarLote(CConexaoElotechBase* c, XmlElement eLote, string sNumLote) {
	}

	internal static void ElotechBase_ConfigurarConsulta(CConexaoElotechBase* c, XmlElement eConsulta, int iEnum) {
		if (eConsulta != null) {
			eConsulta.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
		}
	}

	internal static void ElotechBase_ConfigurarEnvioLote(CConexaoElotechBase* c, XmlElement eEnvioLote) {
		if (eEnvioLote != null) {
			eEnvioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
		}
	}

	internal static int ElotechBase_CriarArquivoControle(CConexaoElotechBase* c, string sArquivo) {
		return CriarArquivoControleListaRps(sArquivo);
	}

	/// <summary>
	/// Name of the date-time tag used by Encantado.
	/// </summary>
	internal static string Encantado_GetTagDataHora(CConexaoEncantado* c) {
		return "DataHora";
	}

	internal static void Encantado_ConfigurarCabecalho(CConexaoEncantado* c, XmlElement eCabec) {
		if (eCabec != null) {
			eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
			// The header versao comes from hgn, while the lot versao below comes from hfc.
			eCabec.SetAttribute("versao", hgn((CConexaoNFSeBase*)c));
			eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
		}
	}

	/// <summary>
	/// No null check is made here, so eLote must be non-null. Lot number "15" produces Id
	/// "Lote_15".
	/// </summary>
	internal static void Encantado_ConfigurarLote(CConexaoEncantado* c, XmlElement eLote, string sNumLote) {
		eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
		eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
	}

	/// <summary>
	/// Returns the LinkNota text found under InfNfse, or an empty string when that node is absent.
	/// </summary>
	internal static string Encantado_GetLinkNota(CConexaoEncantado* c, XmlDocument docXML) {
		string sLink = string.Empty;
		XmlNode nodeLink = jjc((CConexaoNFSeBase*)c, "LinkNota", docXML, 0, "InfNfse");
		if (nodeLink != null) {
			sLink = nodeLink.InnerText;
		}
		return sLink;
	}

	/// <summary>
	/// The isn value is passed as the second argument of the call. When nfo returns 2, the
	/// homologation client is used, otherwise the production one, and jiz is applied to it with
	/// sURL before the call. The three methods below follow the same pattern.
	/// </summary>
	internal static string Encantado_EnviarLoteRpsSincrono(CConexaoEncantado* c, string sURL, string sDadosMsg) {
		string sParametro = isn((CConexaoAbrasf200*)c);
		if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2) {
			selrovia.Encantado_EnvioLoteRPSSincrono_Hom.EnvioLoteRPSSincrono servicoHom = new selrovia.Encantado_EnvioLoteRPSSincrono_Hom.EnvioLoteRPSSincrono();
			jiz((CConexaoNFSeBase*)c, servicoHom, sURL);
			return servicoHom.mEnvioLoteRPSSincrono(sDadosMsg, sParametro);
		}
		selrovia.Encantado_EnvioLoteRPSSincrono_Pro.EnvioLoteRPSSincrono servicoPro = new selrovia.Encantado_EnvioLoteRPSSincrono_Pro.EnvioLoteRPSSincrono();
		jiz((CConexaoNFSeBase*)c, servicoPro, sURL);
		return servicoPro.mEnvioLoteRPSSincrono(sDadosMsg, sParametro);
	}

	internal static string Encantado_ConsultarLoteRps(CConexaoEncantado* c, string sURL, string sDadosMsg) {
		string sParametro = isn((CConexaoAbrasf200*)c);
		if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2) {
			selrovia.Encantado_ConsultaLoteRPS_Hom.ConsultaLoteRPS servicoHom = new selrovia.Encantado_ConsultaLoteRPS_Hom.ConsultaLoteRPS();
			jiz((CConexaoNFSeBase*)c, servicoHom, sURL);
			return servicoHom.mConsultaLoteRPS(sDadosMsg, sParametro);
		}
		selrovia.Encantado_ConsultaLoteRPS_Pro.ConsultaLoteRPS servicoPro = new selrovia.Encantado_ConsultaLoteRPS_Pro.ConsultaLoteRPS();
		jiz((CConexaoNFSeBase*)c, servicoPro, sURL);
		return servicoPro.mConsultaLoteRPS(sDadosMsg, sParametro);
	}

	internal static string Encantado_CancelarNfse(CConexaoEncantado* c, string sURL, string sDadosMsg) {
		string sParametro = isn((CConexaoAbrasf200*)c);
		if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2) {
			selrovia.Encantado_Cancelamento_Hom.CancelamentoNFSe servicoHom = new selrovia.Encantado_Cancelamento_Hom.CancelamentoNFSe();
			jiz((CConexaoNFSeBase*)c, servicoHom, sURL);
			return servicoHom.mCancelamentoNFSe(sDadosMsg, sParametro);
		}
		selrovia.Encantado_Cancelamento_Pro.CancelamentoNFSe servicoPro = new selrovia.Encantado_Cancelamento_Pro.CancelamentoNFSe();
		jiz((CConexaoNFSeBase*)c, servicoPro, sURL);
		return servicoPro.mCancelamentoNFSe(sDadosMsg, sParametro);
	}

	internal static string Encantado_ConsultarNfsePorRps(CConexaoEncantado* c, string sURL, string sDadosMsg) {
		string sParametro = isn((CConexaoAbrasf200*)c);
		if (nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2) {
			selrovia.Encantado_ConsultaNFSePorRPS_Hom.ConsultaNFSePorRPS servicoHom = new selrovia.Encantado_ConsultaNFSePorRPS_Hom.ConsultaNFSePorRPS();
			jiz((CConexaoNFSeBase*)c, servicoHom, sURL);
			return servicoHom.mConsultaNFSePorRPS(sDadosMsg, sParametro);
		}
		selrovia.Encantado_ConsultaNFSePorRPS_Pro.ConsultaNFSePorRPS servicoPro = new selrovia.Encantado_ConsultaNFSePorRPS_Pro.ConsultaNFSePorRPS();
		jiz((CConexaoNFSeBase*)c, servicoPro, sURL);
		return servicoPro.mConsultaNFSePorRPS(sDadosMsg, sParametro);
	}

	internal static void EsiatBase_ConfigurarConsulta(CConexaoEsiatBase* c, XmlElement eConsulta, int iEnum) {
		if (eConsulta != null) {
			eConsulta.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// Extensions is removed in memory before tcLoteRps is serialized. If it sits inside tcLoteRps
	/// it is left out of the returned XML, and the control file on disk is not changed.
	/// </summary>
	internal static string EsiatBase_GetXmlLote(CConexaoEsiatBase* c, string sArquivoControle) {
		XmlDocument docControle = new XmlDocument();
		docControle.Load(sArquivoControle);
		XmlNode nodeLote = jjb((CConexaoNFSeBase*)c, "tcLoteRps", docControle, 0, "", true);
		XmlNode nodeExtensions = jjb((CConexaoNFSeBase*)c, "Extensions", docControle, 0, "", true);
		if (nodeExtensions != null) {
			nodeExtensions.ParentNode.RemoveChild(nodeExtensions);
		}
		return nodeLote.OuterXml;
	}

	internal static void EsiatBase_ConfigurarEnvioLote(CConexaoEsiatBase* c, XmlElement eEnvioLote) {
		if (eEnvioLote != null) {
			eEnvioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
		}
	}

	internal static int EsiatBase_CriarArquivoControle(CConexaoEsiatBase* c, string sArquivo) {
		return CriarArquivoControleListaRps(sArquivo);
	}
}
