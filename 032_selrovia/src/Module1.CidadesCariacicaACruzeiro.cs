/*
 * Holds per-city electronic service invoice (NFSe) helpers as static methods that each take a
 * connection struct by reference. They build SOAP envelopes and lote attributes, strip reply
 * prefixes, build URLs for viewing a note, and call web-service proxies, choosing a Hom- or
 * Pro-named proxy class. For Caxias do Sul, CriarArquivoControleCaxias wraps an RPS file into a
 * control file whose flag elements record progress. ProcessarArquivoControleCaxias reads those
 * flags on each run to either send the lote or query it, and saves the file afterwards.
 * PreencherTextoAnsi overloads fill fixed-size ANSI buffers from managed strings.
 */
using ATL;
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;

internal partial class Module1
{
	/// <summary>
	/// Reads the environment code from the master data; throughout this file, a result of 2 selects
	/// the Hom proxy or URL and any other value the Pro one.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
	internal extern static sbyte ObterTipoAmbiente(ref CWKDadosDF_MestreNFSe p0);

	/// <summary>
	/// Returns a pointer to ANSI text held by the string object, which RetornarURLConsultaCotia
	/// reads with Marshal.PtrToStringAnsi.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
	internal extern static IntPtr ObterTexto(ref CStringA p0);

	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
	internal extern static IntPtr AtribuirTicketEmissao(ref CWKDadosDF_NFeTicketEmissao p0, ref long p1);

	/// <summary>
	/// Wraps an already built message in a SOAP 1.1 envelope whose body element is named after the
	/// operation chosen by iTipoRequest. For example, code 1 with message &lt;a&gt;&amp;&lt;/a&gt;
	/// gives a nfse:consultarLoteRps element holding an xml child with
	/// &amp;lt;a&amp;gt;&amp;amp;&amp;lt;/a&amp;gt;. The HTML encoding is what lets the inner XML
	/// travel as text. Codes 3, 5, 6 and anything above 7 leave the operation name empty.
	/// </summary>
	internal static string MontarEnvelopeSoapCariacica(ref CConexaoCariacica c, string sDadosMsg, ushort iTipoRequest)
	{
		string result = string.Empty;
		switch (iTipoRequest)
		{
			case 0:
				result = "recepcionarLoteRps";
				break;
			case 1:
				result = "consultarLoteRps";
				break;
			case 2:
				result = "consultarNfsePorRps";
				break;
			case 4:
				result = "cancelarNfse";
				break;
			case 7:
				result = "substituirNfse";
				break;
		}
		return string.Format("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:nfse=\"http://nfse.abrasf.org.br\"><soapenv:Body><nfse:{0}><xml>{1}</xml></nfse:{0}></soapenv:Body></soapenv:Envelope>", result, WebUtility.HtmlEncode(sDadosMsg));
	}

	/// <summary>
	/// Adds a URLConsulta element, holding a viewing link, to an NFSe reply, but only when the
	/// reply contains CompNfse; otherwise the input text is returned untouched.
	/// </summary>
	internal static string IncluirURLConsultaCariacica(ref CConexaoCariacica c, string sDadosMsg, [MarshalAs(UnmanagedType.U1)] bool bEhSubstituicao)
	{
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.XmlResolver = null;
		xmlDocument.LoadXml(sDadosMsg);
		if (c.RetornarNo(xmlDocument, "CompNfse", 0, "") != null)
		{
			// The first Nfse is required; for a substitution, the second Nfse is also looked up so
			// the link can be placed there too.
			XmlNode newChild = c.RetornarNo(xmlDocument, "Nfse", 0, "", true);
			XmlNode newChild2 = null;
			if (bEhSubstituicao)
			{
				newChild2 = c.RetornarNo(xmlDocument, "Nfse", 1, "", true);
			}
			XmlNode xmlNode = c.RetornarNo(xmlDocument, "CodigoVerificacao", 0, "", true);
			XmlNode xmlNode2 = c.RetornarNo(xmlDocument, "Numero", 0, "", true);
			// The provider document is taken from a Cpf under Prestador, falling back to the first
			// Cnpj anywhere when no such Cpf exists.
			XmlNode xmlNode3 = c.RetornarNo(xmlDocument, "Cpf", 0, "Prestador");
			if (xmlNode3 == null)
			{
				xmlNode3 = c.RetornarNo(xmlDocument, "Cnpj", 0, "", true);
			}
			XmlElement xmlElement = xmlDocument.CreateElement("URLConsulta");
			// The link's query carries three values in order: provider document, note number and
			// verification code.
			string innerText2 = string.Format("https://servicos.cariacica.es.gov.br/tbw/loginWeb.jsp?execobj=NFENotaFiscalBuscarDireto&cnpj={0}&numero={1}&chave={2}", xmlNode3.InnerText, xmlNode2.InnerText, xmlNode.InnerText);
			xmlElement.InnerText = innerText2;
			newChild.AppendChild(xmlElement);
			if (newChild2 != null)
			{
				newChild2.AppendChild(xmlElement);
			}
			// CreateElement with no namespace makes the new element serialize with xmlns="" inside
			// a default-namespaced parent, so those empty declarations are removed from the text.
			return xmlDocument.OuterXml.Replace("xmlns=\"\"", "");
		}
		return sDadosMsg;
	}

	/// <summary>
	/// Reads back the link written by IncluirURLConsultaCariacica; the lookup passes true, as every
	/// required lookup in this file does.
	/// </summary>
	internal static string RetornarURLConsultaCariacica(ref CConexaoCariacica c, XmlDocument doc)
	{
		return c.RetornarNo(doc, "URLConsulta", 0, "", true).InnerText;
	}

	/// <summary>
	/// The four Caxias calls share one pattern: build the proxy for the environment, let
	/// SetServicoHTTPSegurado apply the URL to it, then call a single operation with the raw
	/// message and return its text.
	/// </summary>
	internal static string EnviarLoteCaxias(ref CConexaoCaxias c, string sURL, string sDadosMsg)
	{
		if (ObterTipoAmbiente(ref c.DadosMestre) == 2)
		{
			selrovia.CaxiasDoSul_Hom.ServicosService serviceHttp = new selrovia.CaxiasDoSul_Hom.ServicosService();
			c.SetServicoHTTPSegurado(serviceHttp, sURL);
			return serviceHttp.enviarLoteNotas(sDadosMsg);
		}
		selrovia.CaxiasDoSul_Pro.ServicosService serviceHttp2 = new selrovia.CaxiasDoSul_Pro.ServicosService();
		c.SetServicoHTTPSegurado(serviceHttp2, sURL);
		return serviceHttp2.enviarLoteNotas(sDadosMsg);
	}

	internal static string ObterCriticaLoteCaxias(ref CConexaoCaxias c, string sURL, string sDadosMsg)
	{
		if (ObterTipoAmbiente(ref c.DadosMestre) == 2)
		{
			selrovia.CaxiasDoSul_Hom.ServicosService serviceHttp = new selrovia.CaxiasDoSul_Hom.ServicosService();
			c.SetServicoHTTPSegurado(serviceHttp, sURL);
			return serviceHttp.obterCriticaLote(sDadosMsg);
		}
		selrovia.CaxiasDoSul_Pro.ServicosService serviceHttp2 = new selrovia.CaxiasDoSul_Pro.ServicosService();
		c.SetServicoHTTPSegurado(serviceHttp2, sURL);
		return serviceHttp2.obterCriticaLote(sDadosMsg);
	}

	internal static string ConsultarNotaFiscalCaxias(ref CConexaoCaxias c, string sURL, string sDadosMsg)
	{
		if (ObterTipoAmbiente(ref c.DadosMestre) == 2)
		{
			selrovia.CaxiasDoSul_Hom.ServicosService serviceHttp = new selrovia.CaxiasDoSul_Hom.ServicosService();
			c.SetServicoHTTPSegurado(serviceHttp, sURL);
			return serviceHttp.consultarNotaFiscal(sDadosMsg);
		}
		selrovia.CaxiasDoSul_Pro.ServicosService serviceHttp2 = new selrovia.CaxiasDoSul_Pro.ServicosService();
		c.SetServicoHTTPSegurado(serviceHttp2, sURL);
		return serviceHttp2.consultarNotaFiscal(sDadosMsg);
	}

	internal static string CancelarNotaFiscalCaxias(ref CConexaoCaxias c, string sURL, string sDadosMsg)
	{
		if (ObterTipoAmbiente(ref c.DadosMestre) == 2)
		{
			selrovia.CaxiasDoSul_Hom.ServicosService serviceHttp = new selrovia.CaxiasDoSul_Hom.ServicosService();
			c.SetServicoHTTPSegurado(serviceHttp, sURL);
			return serviceHttp.cancelarNotaFiscal(sDadosMsg);
		}
		selrovia.CaxiasDoSul_Pro.ServicosService serviceHttp2 = new selrovia.CaxiasDoSul_Pro.ServicosService();
		c.SetServicoHTTPSegurado(serviceHttp2, sURL);
		return serviceHttp2.cancelarNotaFiscal(sDadosMsg);
	}

	/// <summary>
	/// Passes the message through unchanged, for connections that need no preprocessing.
	/// </summary>
	internal static string PrepararMensagemXML(ref CConexaoNFSe c, string sMensagemXML)
	{
		return sMensagemXML;
	}

	/// <summary>
	/// Sets the versao attribute from the layout version with every "00" collapsed to "0", e.g.
	/// 1.00 becomes 1.0. A null element is ignored.
	/// </summary>
	internal static void DefinirVersaoEnvioLoteCaxias(ref CConexaoCaxiasBase c, XmlElement eEnvioLote)
	{
		if (eEnvioLote != null)
		{
			eEnvioLote.SetAttribute("versao", c.RetornarVersaoLayout().Replace("00", "0"));
		}
	}

	/// <summary>
	/// Turns an RPS file into a control file named by replacing each "RPS" in the path with
	/// "CONTROL", so a directory named RPS is renamed too. The source RPS file is deleted in every
	/// path that returns.
	/// </summary>
	internal static int CriarArquivoControleCaxias(ref CConexaoCaxiasBase c, string sArquivo)
	{
		string controlFilePath = sArquivo.Replace("RPS", "CONTROL");
		// A path without "RPS" would make the control file overwrite the source, so it is
		// rejected.
		if (controlFilePath == sArquivo)
		{
			throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
		}
		// If the control file already exists, the lote is already being tracked, so only the
		// duplicate RPS file is removed.
		if (File.Exists(controlFilePath))
		{
			File.Delete(sArquivo);
			return 0;
		}

		XmlDocument xdocumentArq = new XmlDocument();
		// The RPS is loaded before anything is written, because the source file is deleted at the
		// end.
		xdocumentArq.Load(sArquivo);

		// Writes the skeleton: five empty flag elements that ProcessarArquivoControleCaxias tests,
		// and a Lote/Rps slot. Close must happen before the reload below so the file is complete
		// on disk.
		XmlTextWriter xtwControle = new XmlTextWriter(controlFilePath, System.Text.Encoding.UTF8);
		xtwControle.Formatting = Formatting.Indented;

		xtwControle.WriteStartElement("LoteInfo");
		xtwControle.WriteStartElement("ConseguiuEnviarLote");
		xtwControle.WriteEndElement(); // ConseguiuEnviarLote
		xtwControle.WriteStartElement("ConseguiuConsultarNFSe");
		xtwControle.WriteEndElement(); // ConseguiuConsultarNFSe
		xtwControle.WriteStartElement("GravouStatusFT");
		xtwControle.WriteEndElement(); // GravouStatusFT
		xtwControle.WriteStartElement("GravouProtocolo");
		xtwControle.WriteEndElement(); // GravouProtocolo
		xtwControle.WriteStartElement("TentouEnviarEmail");
		xtwControle.WriteEndElement(); // TentouEnviarEmail
		xtwControle.WriteStartElement("Lote");
		xtwControle.WriteStartElement("Rps");
		xtwControle.WriteEndElement(); // Rps
		xtwControle.WriteEndElement(); // Lote
		xtwControle.WriteEndElement(); // LoteInfo

		xtwControle.Flush();
		xtwControle.Close();

		// Localizar o RPS dentro do arquivo de controle
		XmlDocument xdocumentRPS = new XmlDocument();
		xdocumentRPS.Load(controlFilePath);
		// Reloads the skeleton and imports the whole RPS root under Rps; the imported tree
		// includes the CNPJPrestador tag that the send and query steps later read.
		XmlNode xmlRPS = c.RetornarNo(xdocumentRPS, "Rps", 0, "");

		if (xmlRPS != null)
		{
			// Acrescentar os dados do arquivo RPS dentro da tag <Rps>
			xmlRPS.AppendChild(xdocumentRPS.ImportNode(xdocumentArq.DocumentElement, true));
		}

		xdocumentRPS.Save(controlFilePath);

		File.Delete(sArquivo);

		return 0;
	}

	/// <summary>
	/// Runs one step of the control-file flow and returns 1 when it waited, the lote is finished,
	/// or a query failure was tolerated. It returns 0 after a send, a stored error list or a query
	/// that got an answer.
	/// </summary>
	internal static int ProcessarArquivoControleCaxias(ref CConexaoCaxiasBase c, string sArquivo)
	{
		// With automatic lote assembly enabled, DeveAguardarProcessamento can postpone the whole
		// step before the file is even read.
		if (c.flagMontagemDeLoteAutomatica != 0 && DeveAguardarProcessamento())
		{
			return 1;
		}
		XmlDocument xdocumentMestreCarregado = new XmlDocument();
		xdocumentMestreCarregado.Load(sArquivo);
		int result;
		try
		{
			if (c.ControleJaConcluido(xdocumentMestreCarregado) != 0)
			{
				result = 1;
			}
			else
			{
				// A send flag of "1" with a stored ListaErrosEnvioLote means the lote was refused,
				// so nothing is retried. A query flag of "1" means the outcome is already stored.
				// Otherwise the query runs, and if the send flag is not "1" the lote is sent.
				if (c.RetornarNo(xdocumentMestreCarregado, "ConseguiuEnviarLote", 0, "", true).InnerText == "1")
				{
					if (c.RetornarNo(xdocumentMestreCarregado, "ListaErrosEnvioLote", 0, "") != null)
					{
						result = 0;
					}
					else
					{
						if (c.RetornarNo(xdocumentMestreCarregado, "ConseguiuConsultarNFSe", 0, "", true).InnerText == "1")
						{
							result = 0;
						}
						else
						{
							//Não consultou a NFSe, chama consulta
							result = ConsultarLoteControleCaxias(ref c, sArquivo, xdocumentMestreCarregado);
						}
					}
				}
				else
				{
					//Nunca conseguiu enviar, envia o lote
					result = EnviarLoteControleCaxias(ref c, sArquivo, xdocumentMestreCarregado);
				}
			}
		}
		finally
		{
			// The finally block saves the flags changed in memory even when a step throws; the
			// existence check skips files removed in the meantime.
			if (File.Exists(sArquivo))
			{
				SalvarDocumento(xdocumentMestreCarregado, sArquivo);
			}
		}
		return result;
	}

	/// <summary>
	/// Sends the lote from the control file and records the reply under Lote. The send flag is set
	/// to "1" as soon as a non-empty reply is treated, before it is parsed. An empty treated reply
	/// throws and leaves the flag unset, so the next run sends again.
	/// </summary>
	internal static int EnviarLoteControleCaxias(ref CConexaoCaxiasBase c, string sArquivoControle, XmlDocument docControle)
	{
		string sCNPJPrestador = LerValorTag(sArquivoControle, "CNPJPrestador");
		string sRetornoEnvio = EnviarLoteArquivoCaxias(ref c, sArquivoControle, sCNPJPrestador);
		string sXMLEnvioLoteRetorno = c.TratarRetornoEnvio(sRetornoEnvio);
		if (string.IsNullOrEmpty(sXMLEnvioLoteRetorno))
		{
			throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", -2147467259);
		}
		c.RetornarNo(docControle, "ConseguiuEnviarLote", 0, "", true).InnerText = "1";
		XmlDocument docRetorno = new XmlDocument();
		docRetorno.XmlResolver = null;
		docRetorno.LoadXml(sXMLEnvioLoteRetorno);
		XmlNode xmlLote = c.RetornarNo(docControle, "Lote", 0, "", true);
		XmlElement xmlDadosLote = docControle.CreateElement("DadosLote");
		XmlElement xmlErros = docControle.CreateElement("ListaErrosEnvioLote");
		XmlNode xmlSit = c.RetornarNo(docRetorno, "sit", 0, "", true);
		// sit 100 stores cLote, dhRecbto, sit and mot in DadosLote; the cLote copied here is what
		// ConsultarLoteControleCaxias queries with. The query flag is cleared so the next run
		// queries.
		if (xmlSit.InnerText == "100")
		{
			XmlNode xmlCLote = c.RetornarNo(docRetorno, "cLote", 0, "", true);
			XmlNode xmlDhRecbto = c.RetornarNo(docRetorno, "dhRecbto", 0, "", true);
			XmlNode xmlMot = c.RetornarNo(docRetorno, "mot", 0, "", true);
			xmlDadosLote.AppendChild(docControle.ImportNode(xmlCLote, true));
			xmlDadosLote.AppendChild(docControle.ImportNode(xmlDhRecbto, true));
			xmlDadosLote.AppendChild(docControle.ImportNode(xmlSit, true));
			xmlDadosLote.AppendChild(docControle.ImportNode(xmlMot, true));
			xmlLote.AppendChild(xmlDadosLote);
			c.RetornarNo(docControle, "ConseguiuConsultarNFSe", 0, "", true).InnerText = "";
		}
		else
		{
			// Any other sit stores sit, mot and dhRecbto as ListaErrosEnvioLote, which makes later
			// runs stop at the error check.
			XmlNode xmlMot = c.RetornarNo(docRetorno, "mot", 0, "", true);
			XmlNode xmlDhRecbto = c.RetornarNo(docRetorno, "dhRecbto", 0, "", true);
			xmlErros.AppendChild(docControle.ImportNode(xmlSit, true));
			xmlErros.AppendChild(docControle.ImportNode(xmlMot, true));
			xmlErros.AppendChild(docControle.ImportNode(xmlDhRecbto, true));
			xmlLote.AppendChild(xmlErros);
		}
		return 0;
	}

	/// <summary>
	/// Queries the lote by the cLote saved during sending, so it must run only after a successful
	/// send.
	/// </summary>
	internal static int ConsultarLoteControleCaxias(ref CConexaoCaxiasBase c, string sArquivoControle, XmlDocument docControle)
	{
		XmlNode xmlCLote = c.RetornarNo(docControle, "cLote", 0, "", true);
		string sCNPJPrestador = LerValorTag(sArquivoControle, "CNPJPrestador");
		XmlNode xmlConsultou = c.RetornarNo(docControle, "ConseguiuConsultarNFSe", 0, "", true);
		string sRetornoConsulta = ConsultarLoteCaxias(ref c, xmlCLote.InnerText, sCNPJPrestador);
		string sXMLConsultaRetorno = c.TratarRetornoConsulta(sRetornoConsulta);
		// An empty treated reply clears the query flag and lets RegistrarFalhaConsulta decide: 0
		// means throw, anything else means return 1 and retry on a later run.
		if (string.IsNullOrEmpty(sXMLConsultaRetorno))
		{
			xmlConsultou.InnerText = "";
			if (c.RegistrarFalhaConsulta(docControle) == 0)
			{
				throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", 0);
			}
			return 1;
		}
		XmlDocument docRetorno = new XmlDocument();
		docRetorno.XmlResolver = null;
		docRetorno.LoadXml(sXMLConsultaRetorno);
		xmlConsultou.InnerText = "1";
		XmlNode xmlLote = c.RetornarNo(docControle, "Lote", 0, "", true);
		XmlElement xmlDadosNFSe = docControle.CreateElement("DadosNFSe");
		XmlElement xmlErros = docControle.CreateElement("ListaErrosEnvioLote");
		// Only a reply with an NFSe element counts as an answer. The first sit and the sit looked
		// up with NFSe as context must both be 100 for the access key to be stored as DadosNFSe.
		// Otherwise every child of motivos is copied into ListaErrosEnvioLote. In both cases the
		// query flag stays "1", so no further queries run.
		if (c.RetornarNo(docRetorno, "NFSe", 0, "") != null)
		{
			XmlNode xmlSitLote = c.RetornarNo(docRetorno, "sit", 0, "", true);
			XmlNode xmlSitNFSe = c.RetornarNo(docRetorno, "sit", 0, "NFSe", true);
			if (xmlSitLote.InnerText == "100" && xmlSitNFSe.InnerText == "100")
			{
				XmlNode xmlMot = c.RetornarNo(docRetorno, "mot", 0, "", true);
				XmlNode xmlChave = c.RetornarNo(docRetorno, "chvAcessoNFSe", 0, "", true);
				xmlDadosNFSe.AppendChild(docControle.ImportNode(xmlSitLote, true));
				xmlDadosNFSe.AppendChild(docControle.ImportNode(xmlChave, true));
				xmlDadosNFSe.AppendChild(docControle.ImportNode(xmlMot, true));
				xmlLote.AppendChild(xmlDadosNFSe);
			}
			else
			{
				foreach (XmlNode xmlMotivo in c.RetornarNo(docRetorno, "motivos", 0, "", true).ChildNodes)
				{
					xmlErros.AppendChild(docControle.ImportNode(xmlMotivo, true));
				}
				xmlLote.AppendChild(xmlErros);
			}
			return 0;
		}
		// A reply without NFSe is treated like an empty one.
		xmlConsultou.InnerText = "";
		if (c.RegistrarFalhaConsulta(docControle) == 0)
		{
			throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", 0);
		}
		return 1;
	}

	/// <summary>
	/// Appends the access key to the portal address for the environment, so key 123 yields the base
	/// address followed by 123.
	/// </summary>
	internal static string RetornarURLConsultaCaxias(ref CConexaoCaxiasBase c, string sChaveAcesso)
	{
		string result;
		if (ObterTipoAmbiente(ref c.DadosMestre) == 2)
		{
			result = "https://nfsehomol.caxias.rs.gov.br/portal/consulta.jspx?nf=";
		}
		else
		{
			result = "https://nfse.caxias.rs.gov.br/portal/consulta.jspx?nf=";
		}
		return result + sChaveAcesso;
	}

	/// <summary>
	/// Each PreencherTextoAnsi overload clears the first byte of the buffer, so null input leaves
	/// an empty text. Otherwise it keeps at most the buffer size minus one characters; here that is
	/// 51, so a 60-character string loses its last 9. The truncated text is converted to an
	/// unmanaged ANSI copy, which CopiarTextoAnsi reads and which is freed right after. The buffer
	/// pointer is returned.
	/// </summary>
	internal unsafe static sbyte* PreencherTextoAnsi(string sIn, TextoAnsi52* cOut)
	{
		*(sbyte*)cOut = 0;
		if (sIn != null)
		{
			uint num;
			if ((long)sIn.Length < 51L)
			{
				num = (uint)sIn.Length;
			}
			else
			{
				num = 51u;
			}
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)num));
			sbyte* ptr = (sbyte*)((void*)intPtr);
			CopiarTextoAnsi(cOut, ptr);
			IntPtr intPtr2 = new IntPtr((void*)ptr);
			Marshal.FreeHGlobal(intPtr2);
		}
		return (sbyte*)cOut;
	}

	/// <summary>
	/// Same steps for the 8-byte buffer: at most 7 characters are kept.
	/// </summary>
	internal unsafe static sbyte* PreencherTextoAnsi(string sIn, TextoAnsi8* cOut)
	{
		*(sbyte*)cOut = 0;
		if (sIn != null)
		{
			uint num;
			if ((long)sIn.Length < 7L)
			{
				num = (uint)sIn.Length;
			}
			else
			{
				num = 7u;
			}
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)num));
			sbyte* ptr = (sbyte*)((void*)intPtr);
			CopiarTextoAnsi(cOut, ptr);
			IntPtr intPtr2 = new IntPtr((void*)ptr);
			Marshal.FreeHGlobal(intPtr2);
		}
		return (sbyte*)cOut;
	}

	/// <summary>
	/// Same steps for the 512-byte buffer: at most 511 characters are kept.
	/// </summary>
	internal unsafe static sbyte* PreencherTextoAnsi(string sIn, TextoAnsi512* cOut)
	{
		*(sbyte*)cOut = 0;
		if (sIn != null)
		{
			uint num;
			if ((long)sIn.Length < 511L)
			{
				num = (uint)sIn.Length;
			}
			else
			{
				num = 511u;
			}
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)num));
			sbyte* ptr = (sbyte*)((void*)intPtr);
			CopiarTextoAnsi(cOut, ptr);
			IntPtr intPtr2 = new IntPtr((void*)ptr);
			Marshal.FreeHGlobal(intPtr2);
		}
		return (sbyte*)cOut;
	}

	/// <summary>
	/// Same steps for the 16-byte buffer: at most 15 characters are kept.
	/// </summary>
	internal unsafe static sbyte* PreencherTextoAnsi(string sIn, TextoAnsi16* cOut)
	{
		*(sbyte*)cOut = 0;
		if (sIn != null)
		{
			uint num;
			if ((long)sIn.Length < 15L)
			{
				num = (uint)sIn.Length;
			}
			else
			{
				num = 15u;
			}
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)num));
			sbyte* ptr = (sbyte*)((void*)intPtr);
			CopiarTextoAnsi(cOut, ptr);
			IntPtr intPtr2 = new IntPtr((void*)ptr);
			Marshal.FreeHGlobal(intPtr2);
		}
		return (sbyte*)cOut;
	}

	/// <summary>
	/// Same steps for the 256-byte buffer: at most 255 characters are kept.
	/// </summary>
	internal unsafe static sbyte* PreencherTextoAnsi(string sIn, TextoAnsi256* cOut)
	{
		*(sbyte*)cOut = 0;
		if (sIn != null)
		{
			uint num;
			if ((long)sIn.Length < 255L)
			{
				num = (uint)sIn.Length;
			}
			else
			{
				num = 255u;
			}
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)num));
			sbyte* ptr = (sbyte*)((void*)intPtr);
			CopiarTextoAnsi(cOut, ptr);
			IntPtr intPtr2 = new IntPtr((void*)ptr);
			Marshal.FreeHGlobal(intPtr2);
		}
		return (sbyte*)cOut;
	}

	/// <summary>
	/// Stands in for an operation the municipality does not offer; calling it always throws, with a
	/// message saying the service does not exist for this city.
	/// </summary>
	internal static string ServicoInexistente(ref CConexaoNFSeBase c, string sURL, string sDadosMsg)
	{
		throw new CNFSAUTOException("Não existe esse serviço para esta prefeitura.");
	}

	internal static string ServicoInexistente2(ref CConexaoNFSeBase c, string sURL, string sDadosMsg)
	{
		throw new CNFSAUTOException("Não existe esse serviço para esta prefeitura.");
	}

	internal static string ServicoInexistente3(ref CConexaoNFSeBase c, string sURL, string sDadosMsg)
	{
		throw new CNFSAUTOException("Não existe esse serviço para esta prefeitura.");
	}

	/// <summary>
	/// Gives the fixed path from Rps to IdentificacaoRps for this connection.
	/// </summary>
	internal static string RetornarCaminhoIdentificacaoRpsEL(ref CConexaoEL c)
	{
		return "Rps/IdentificacaoRps";
	}

	internal static string[] RetornarListaVaziaEL(ref CConexaoEL c)
	{
		return new string[0];
	}

	/// <summary>
	/// Names the element used for the date in this city's messages.
	/// </summary>
	internal static string RetornarTagDataColatina(ref CConexaoColatina c)
	{
		return "dataProcessamento";
	}

	internal static void PrepararCabecalhoColatina(ref CConexaoColatina c, XmlElement eCabec)
	{
	}

	internal static void PrepararLoteColatina(ref CConexaoColatina c, XmlElement eLote, string sNumLote)
	{
	}

	/// <summary>
	/// Parses the SOAP reply and takes its first return element: its text when bAutenticacao is
	/// true, otherwise the whole element with its tags. A reply with no return element makes the
	/// indexer yield null, so reading it throws.
	/// </summary>
	internal static string ExtrairRetornoColatina(ref CConexaoColatina c, string sDadosMsg, [MarshalAs(UnmanagedType.U1)] bool bAutenticacao)
	{
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.XmlResolver = null;
		xmlDocument.LoadXml(sDadosMsg);
		string result;
		if (bAutenticacao)
		{
			result = xmlDocument.GetElementsByTagName("return")[0].InnerText;
		}
		else
		{
			result = xmlDocument.GetElementsByTagName("return")[0].OuterXml;
		}
		return result;
	}

	/// <summary>
	/// Envelope code 1 is used for sending here; consulting uses 2 and cancelling 4. The reply is
	/// reduced to the return element's XML.
	/// </summary>
	internal static string EnviarLoteColatina(ref CConexaoColatina c, string sURL, string sDadosMsg)
	{
		string text = null;
		Exception ex = null;
		string result;
		try
		{
			sDadosMsg = MontarEnvelopeColatina(ref c, sDadosMsg, 1);
			text = string.Empty;
			text = WebPostAction.Post(sURL, "", sDadosMsg, c, true, false, false);
			text = ExtrairRetornoColatina(ref c, text, false);
			result = text;
		}
		catch (Exception ex2)
		{
			ex = ex2;
			throw ex;
		}
		return result;
	}

	/// <summary>
	/// Same post-and-extract steps as EnviarLoteColatina, with envelope code 2.
	/// </summary>
	internal static string ConsultarLoteColatina(ref CConexaoColatina c, string sURL, string sDadosMsg)
	{
		string text = null;
		Exception ex = null;
		string result;
		try
		{
			sDadosMsg = MontarEnvelopeColatina(ref c, sDadosMsg, 2);
			text = string.Empty;
			text = WebPostAction.Post(sURL, "", sDadosMsg, c, true, false, false);
			text = ExtrairRetornoColatina(ref c, text, false);
			result = text;
		}
		catch (Exception ex2)
		{
			ex = ex2;
			throw ex;
		}
		return result;
	}

	/// <summary>
	/// Same post-and-extract steps, with envelope code 4.
	/// </summary>
	internal static string CancelarNfseColatina(ref CConexaoColatina c, string sURL, string sDadosMsg)
	{
		string text = null;
		Exception ex = null;
		string result;
		try
		{
			sDadosMsg = MontarEnvelopeColatina(ref c, sDadosMsg, 4);
			text = string.Empty;
			text = WebPostAction.Post(sURL, "", sDadosMsg, c, true, false, false);
			text = ExtrairRetornoColatina(ref c, text, false);
			result = text;
		}
		catch (Exception ex2)
		{
			ex = ex2;
			throw ex;
		}
		return result;
	}

	internal static string RetornarTagDataCoronelFabriciano(ref CConexaoCoronelFabriciano c)
	{
		return "DataHora";
	}

	/// <summary>
	/// Puts the default namespace, the header version and the XML-DSig prefix on the header
	/// element; a null element is skipped.
	/// </summary>
	internal static void PrepararCabecalhoCoronelFabriciano(ref CConexaoCoronelFabriciano c, XmlElement eCabec)
	{
		if (eCabec != null)
		{
			eCabec.SetAttribute("xmlns", c.RetornarNamespace());
			eCabec.SetAttribute("versao", c.RetornarVersaoCabecalho());
			eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
		}
	}

	/// <summary>
	/// Drops every "ns2:" and "ns3:" in the text, including inside values, so &lt;ns2:Nfse&gt;
	/// becomes &lt;Nfse&gt;; other prefixes stay.
	/// </summary>
	internal static string RemoverPrefixosCoronelFabriciano(ref CConexaoCoronelFabriciano c, string sDadosMsg)
	{
		sDadosMsg = sDadosMsg.Replace("ns2:", "");
		return sDadosMsg.Replace("ns3:", "");
	}

	/// <summary>
	/// Id is built as Lote_ plus the number, e.g. lote 15 gives Lote_15; versao comes from the
	/// layout version unchanged.
	/// </summary>
	internal static void PrepararLoteCoronelFabriciano(ref CConexaoCoronelFabriciano c, XmlElement eLote, string sNumLote)
	{
		eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
		eLote.SetAttribute("versao", c.RetornarVersaoLayout());
	}

	/// <summary>
	/// All four reply handlers for this city only remove the prefixes.
	/// </summary>
	internal static string TratarRetornoEnvioCoronelFabriciano(ref CConexaoCoronelFabriciano c, string sDadosMsg)
	{
		return RemoverPrefixosCoronelFabriciano(ref c, sDadosMsg);
	}

	internal static string TratarRetornoConsultaLoteCoronelFabriciano(ref CConexaoCoronelFabriciano c, string sDadosMsg)
	{
		return RemoverPrefixosCoronelFabriciano(ref c, sDadosMsg);
	}

	internal static string TratarRetornoConsultaRpsCoronelFabriciano(ref CConexaoCoronelFabriciano c, string sDadosMsg)
	{
		return RemoverPrefixosCoronelFabriciano(ref c, sDadosMsg);
	}

	internal static string TratarRetornoCancelamentoCoronelFabriciano(ref CConexaoCoronelFabriciano c, string sDadosMsg)
	{
		return RemoverPrefixosCoronelFabriciano(ref c, sDadosMsg);
	}

	/// <summary>
	/// Every Coronel Fabriciano call passes the web-service password as the first argument, ahead
	/// of the message.
	/// </summary>
	internal static string EnviarLoteSincronoCoronelFabriciano(ref CConexaoCoronelFabriciano c, string sURL, string sDadosMsg)
	{
		string SenhaWebService = c.RetornarSenhaWebService();
		if (ObterTipoAmbiente(ref c.DadosMestre) == 2)
		{
			selrovia.Coronel_Fabriciano_Hom.NfseServiceImplCoronelFabricianoService serviceHttp = new selrovia.Coronel_Fabriciano_Hom.NfseServiceImplCoronelFabricianoService();
			c.SetServicoHTTPSegurado(serviceHttp, sURL);
			return serviceHttp.RecepcionarLoteRpsSincrono(SenhaWebService, sDadosMsg);
		}
		selrovia.Coronel_Fabriciano_Pro.NfseServiceImplCoronelFabricianoService serviceHttp2 = new selrovia.Coronel_Fabriciano_Pro.NfseServiceImplCoronelFabricianoService();
		c.SetServicoHTTPSegurado(serviceHttp2, sURL);
		return serviceHttp2.RecepcionarLoteRpsSincrono(SenhaWebService, sDadosMsg);
	}

	/// <summary>
	/// Unlike the other calls, this one picks the proxy through EhHomologacao. A fault whose
	/// message contains the "not yet processed" text becomes an empty string, which callers can
	/// treat as no answer yet; any other exception is rethrown.
	/// </summary>
	internal static string ConsultarLoteCoronelFabriciano(ref CConexaoCoronelFabriciano c, string sURL, string sDadosMsg)
	{
		try
		{
			string SenhaWebService = c.RetornarSenhaWebService();
			string result;
			if (c.EhHomologacao())
			{
				selrovia.Coronel_Fabriciano_Hom.NfseServiceImplCoronelFabricianoService serviceHttp = new selrovia.Coronel_Fabriciano_Hom.NfseServiceImplCoronelFabricianoService();
				c.SetServicoHTTPSegurado(serviceHttp, sURL);
				result = serviceHttp.ConsultarLoteRps(SenhaWebService, sDadosMsg);
			}
			else
			{
				selrovia.Coronel_Fabriciano_Pro.NfseServiceImplCoronelFabricianoService serviceHttp2 = new selrovia.Coronel_Fabriciano_Pro.NfseServiceImplCoronelFabricianoService();
				c.SetServicoHTTPSegurado(serviceHttp2, sURL);
				result = serviceHttp2.ConsultarLoteRps(SenhaWebService, sDadosMsg);
			}
			return result;
		}
		catch (Exception ex)
		{
			if (ex.Message.ToString().Contains("Lote de RPS ainda não processado:"))
			{
				return "";
			}
			throw;
		}
	}

	internal static string CancelarNfseCoronelFabriciano(ref CConexaoCoronelFabriciano c, string sURL, string sDadosMsg)
	{
		string SenhaWebService = c.RetornarSenhaWebService();
		if (ObterTipoAmbiente(ref c.DadosMestre) == 2)
		{
			selrovia.Coronel_Fabriciano_Hom.NfseServiceImplCoronelFabricianoService serviceHttp = new selrovia.Coronel_Fabriciano_Hom.NfseServiceImplCoronelFabricianoService();
			c.SetServicoHTTPSegurado(serviceHttp, sURL);
			return serviceHttp.CancelarNfse(SenhaWebService, sDadosMsg);
		}
		selrovia.Coronel_Fabriciano_Pro.NfseServiceImplCoronelFabricianoService serviceHttp2 = new selrovia.Coronel_Fabriciano_Pro.NfseServiceImplCoronelFabricianoService();
		c.SetServicoHTTPSegurado(serviceHttp2, sURL);
		return serviceHttp2.CancelarNfse(SenhaWebService, sDadosMsg);
	}

	internal static string ConsultarNfsePorRpsCoronelFabriciano(ref CConexaoCoronelFabriciano c, string sURL, string sDadosMsg)
	{
		string SenhaWebService = c.RetornarSenhaWebService();
		if (ObterTipoAmbiente(ref c.DadosMestre) == 2)
		{
			selrovia.Coronel_Fabriciano_Hom.NfseServiceImplCoronelFabricianoService serviceHttp = new selrovia.Coronel_Fabriciano_Hom.NfseServiceImplCoronelFabricianoService();
			c.SetServicoHTTPSegurado(serviceHttp, sURL);
			return serviceHttp.ConsultarNfsePorRps(SenhaWebService, sDadosMsg);
		}
		selrovia.Coronel_Fabriciano_Pro.NfseServiceImplCoronelFabricianoService serviceHttp2 = new selrovia.Coronel_Fabriciano_Pro.NfseServiceImplCoronelFabricianoService();
		c.SetServicoHTTPSegurado(serviceHttp2, sURL);
		return serviceHttp2.ConsultarNfsePorRps(SenhaWebService, sDadosMsg);
	}

	internal static void PrepararCabecalhoCotia(ref CConexaoCotia c, XmlElement eCabec)
	{
	}

	internal static void PrepararLoteCotia(ref CConexaoCotia c, XmlElement eLote, string sNumLote)
	{
	}

	internal static string RetornarTagDataCotia(ref CConexaoCotia c)
	{
		return "";
	}

	/// <summary>
	/// The link is built from the municipal registration number and the codigoVerificacao found
	/// with DadosNFSe as context.
	/// </summary>
	internal unsafe static string RetornarURLConsultaCotia(ref CConexaoCotia c, XmlDocument xmlDoc)
	{
		string str = Marshal.PtrToStringAnsi(Module1.ObterTexto(ref c.InscricaoMunicipal));
		XmlNode xmlNode = c.RetornarNo(xmlDoc, "codigoVerificacao", 0, "DadosNFSe", true);
		return string.Format("http://nfse.cotia.sp.gov.br/ords/cotia/f?p=907:36:0:36:NO::P36_COTR_NUM_INSCRICAO,P36_LIVR_VERIFICACAO:{0},{1}", str, xmlNode.InnerText);
	}

	internal static void PrepararCabecalhoCruzeiro(ref CConexaoCruzeiro c, XmlElement eCabec)
	{
	}

	internal static void PrepararLoteCruzeiro(ref CConexaoCruzeiro c, XmlElement eLote, string sNumLote)
	{
	}

	internal static string RetornarTagDataCruzeiro(ref CConexaoCruzeiro c)
	{
		return "";
	}
}
