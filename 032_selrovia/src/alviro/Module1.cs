/*
 * Static helpers for the NFS-e and NF-e web-service connections that work on native connection
 * structures through raw pointers and fixed byte offsets. The Uberlandia and Vitoria routines pick
 * a generated SOAP client, pass it with the URL to jiz, and call one operation. The Vila Velha
 * routines instead wrap the payload in a hand-built SOAP envelope, post it through WebPostAction,
 * run the reply through kan and then insert a URLConsulta element. Other helpers copy proxy
 * settings out of a WSDL configuration block, build web-service call parameters, format Reinf
 * schema namespaces, and derive XML file paths from a directory string held in the connection.
 */
using ATL;
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Web.Services.Protocols;
using System.Xml;

namespace alviro;

internal partial class Module1
{
	/// <summary>
	/// Native member function called with the NFS-e master data as its this pointer; callers in
	/// this file compare its result with 2 to choose the homologation branch.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte ObterTipoAmbiente(CWKDadosDF_MestreNFSe* p0);

	/// <summary>
	/// Returns a pointer to a null-terminated native string; callers copy it with new
	/// string(sbyte*) before combining it into paths.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* ObterBufferCString(cg* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe CWKDadosDF_NFeTicketEmissao* InicializarTicketEmissao(CWKDadosDF_NFeTicketEmissao* p0, long* p1);

	/// <summary>
	/// The environment is read from the block at offset 1392 of the connection. A result of 2
	/// throws CNFSAUTOException, because the message says this city has no homologation
	/// environment. Any other value gets the production LoteRpsService client.
	/// </summary>
	internal static unsafe SoapHttpClientProtocol Uberlandia_CriarServico(CConexaoUberlandia* c)
	{
		if (ObterTipoAmbiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
		{
			throw new CNFSAUTOException("Não existe ambiente de homologação para esta Prefeitura.");
		}
		return new selrovia.Uberlandia_Pro.LoteRpsService();
	}

	/// <summary>
	/// Each Uberlandia call builds a fresh client, hands it and the URL to jiz, and only then
	/// invokes the operation. Skipping jiz would send the request with the client's default
	/// settings.
	/// </summary>
	internal static unsafe string Uberlandia_Enviar(CConexaoUberlandia* c, string sURL, string sMensagemEnvio)
	{
		SoapHttpClientProtocol val = Uberlandia_CriarServico(c);
		jiz((CConexaoNFSeBase*)c, val, sURL);
		return ((selrovia.Uberlandia_Pro.LoteRpsService)val).enviar(sMensagemEnvio);
	}

	internal static unsafe string Uberlandia_ConsultarLote(CConexaoUberlandia* c, string sURL, string sMensagemEnvio)
	{
		SoapHttpClientProtocol val = Uberlandia_CriarServico(c);
		jiz((CConexaoNFSeBase*)c, val, sURL);
		return ((selrovia.Uberlandia_Pro.LoteRpsService)val).consultarLote(sMensagemEnvio);
	}

	internal static unsafe string Uberlandia_ConsultarNFSeRps(CConexaoUberlandia* c, string sURL, string sMensagemEnvio)
	{
		SoapHttpClientProtocol val = Uberlandia_CriarServico(c);
		jiz((CConexaoNFSeBase*)c, val, sURL);
		return ((selrovia.Uberlandia_Pro.LoteRpsService)val).consultarNFSeRps(sMensagemEnvio);
	}

	internal static unsafe string Uberlandia_Cancelar(CConexaoUberlandia* c, string sURL, string sMensagemEnvio)
	{
		SoapHttpClientProtocol val = Uberlandia_CriarServico(c);
		jiz((CConexaoNFSeBase*)c, val, sURL);
		return ((selrovia.Uberlandia_Pro.LoteRpsService)val).cancelar(sMensagemEnvio);
	}

	/// <summary>
	/// Relative path, starting below the declaration root, to the RPS identification element of a
	/// Vila Velha request.
	/// </summary>
	internal static unsafe string VilaVelha_GetXPathIdentificacaoRps(CConexaoVilaVelha* c)
	{
		return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
	}

	/// <summary>
	/// Return codes that Vila Velha replies treat as success; the array is rebuilt on every call,
	/// so callers may change it freely.
	/// </summary>
	internal static unsafe string[] VilaVelha_GetCodigosSucesso(CConexaoVilaVelha* c)
	{
		return new string[2] { "A31", "A32" };
	}

	internal static unsafe string VilaVelha_GetTagDataHora(CConexaoVilaVelha* c)
	{
		return "DataHora";
	}

	/// <summary>
	/// Sets the default namespace and the version on the header element from hdx and hgn, and
	/// declares the dsig prefix used by signature elements. Unlike the Vitoria version there is no
	/// null check, so a null element throws.
	/// </summary>
	internal static unsafe void VilaVelha_SetAtributosCabecalho(CConexaoVilaVelha* c, XmlElement eCabec)
	{
		eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
		eCabec.SetAttribute("versao", hgn((CConexaoNFSeBase*)c));
		eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
	}

	/// <summary>
	/// Gives the lot an Id of the form Lote_{number}, so lot 15 gets "Lote_15", and sets its
	/// version from hfc. A null element is skipped silently.
	/// </summary>
	internal static unsafe void VilaVelha_SetAtributosLote(CConexaoVilaVelha* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("Id", $"Lote_{sNumLote}");
			eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// Vila Velha calls share four steps: wrap the payload in an envelope for one operation code,
	/// post it with the matching SOAPAction, pass the reply to kan with the same code, and add the
	/// public lookup URL. Code 0 is lot reception. Any exception from these steps is thrown again
	/// to the caller.
	/// </summary>
	internal static unsafe string VilaVelha_RecepcionarLoteRps(CConexaoVilaVelha* c, string sURL, string sDadosMsg)
	{
		string result = null;
		try
		{
			// Set to empty before the post, so result is never null while the steps run.
			result = string.Empty;
			sDadosMsg = VilaVelha_MontarEnvelopeSoap(c, sDadosMsg, 0);
			result = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Abrasf23/recepcionarLoteRpsRequest", sDadosMsg, (CConexaoNFSeBase*)c, true, true, false);
			result = kan(c, result, 0);
			result = VilaVelha_IncluirURLConsulta(c, result, bEhSubstituicao: false);
			return result;
		}
		catch (Exception ex)
		{
			Exception ex2 = ex;
			throw ex2;
		}
	}

	internal static unsafe string VilaVelha_ConsultarLoteRps(CConexaoVilaVelha* c, string sURL, string sDadosMsg)
	{
		string result = null;
		try
		{
			result = string.Empty;
			sDadosMsg = VilaVelha_MontarEnvelopeSoap(c, sDadosMsg, 1);
			result = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Abrasf23/consultarLoteRpsRequest", sDadosMsg, (CConexaoNFSeBase*)c, true, true, false);
			result = kan(c, result, 1);
			result = VilaVelha_IncluirURLConsulta(c, result, bEhSubstituicao: false);
			return result;
		}
		catch (Exception ex)
		{
			Exception ex2 = ex;
			throw ex2;
		}
	}

	/// <summary>
	/// Cancellation uses code 4 and passes false where reception and the queries pass true as the
	/// sixth Post argument.
	/// </summary>
	internal static unsafe string VilaVelha_CancelarNfse(CConexaoVilaVelha* c, string sURL, string sDadosMsg)
	{
		string result = null;
		try
		{
			result = string.Empty;
			sDadosMsg = VilaVelha_MontarEnvelopeSoap(c, sDadosMsg, 4);
			result = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Abrasf23/cancelarNfseRequest", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
			result = kan(c, result, 4);
			result = VilaVelha_IncluirURLConsulta(c, result, bEhSubstituicao: false);
			return result;
		}
		catch (Exception ex)
		{
			Exception ex2 = ex;
			throw ex2;
		}
	}

	internal static unsafe string VilaVelha_ConsultarNfsePorRps(CConexaoVilaVelha* c, string sURL, string sDadosMsg)
	{
		string result = null;
		try
		{
			result = string.Empty;
			sDadosMsg = VilaVelha_MontarEnvelopeSoap(c, sDadosMsg, 2);
			result = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Abrasf23/consultarNfsePorRpsRequest", sDadosMsg, (CConexaoNFSeBase*)c, true, true, false);
			result = kan(c, result, 2);
			result = VilaVelha_IncluirURLConsulta(c, result, bEhSubstituicao: false);
			return result;
		}
		catch (Exception ex)
		{
			Exception ex2 = ex;
			throw ex2;
		}
	}

	/// <summary>
	/// Substitution uses code 7 and is the only call that asks IncluirURLConsulta to mark the
	/// second Nfse element as well, since the reply carries both the new and the replaced note.
	/// </summary>
	internal static unsafe string VilaVelha_SubstituirNfse(CConexaoVilaVelha* c, string sURL, string sDadosMsg)
	{
		string result = null;
		try
		{
			result = string.Empty;
			sDadosMsg = VilaVelha_MontarEnvelopeSoap(c, sDadosMsg, 7);
			result = WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/Abrasf23/substituirNfseRequest", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
			result = kan(c, result, 7);
			result = VilaVelha_IncluirURLConsulta(c, result, bEhSubstituicao: true);
			return result;
		}
		catch (Exception ex)
		{
			Exception ex2 = ex;
			throw ex2;
		}
	}

	/// <summary>
	/// Maps the request code to the operation element name: 0, 1, 2, 4 and 7 are the codes the
	/// callers in this file pass. The payload is HTML-encoded, so it travels as text inside the xml
	/// element rather than as child markup. For example "&lt;Lote&gt;" is sent as
	/// "&amp;lt;Lote&amp;gt;".
	/// </summary>
	internal static unsafe string VilaVelha_MontarEnvelopeSoap(CConexaoVilaVelha* c, string sDadosMsg, ushort iTipoRequest)
	{
		string text = string.Empty;
		switch (iTipoRequest)
		{
		case 0:
			text = "recepcionarLoteRps";
			break;
		case 1:
			text = "consultarLoteRps";
			break;
		case 2:
			text = "consultarNfsePorRps";
			break;
		case 4:
			text = "cancelarNfse";
			break;
		case 7:
			text = "substituirNfse";
			break;
		// Codes 3, 5 and 6, and any unlisted value, leave the name empty, giving the body an
		// element named only by its prefix.
		case 3:
		case 5:
		case 6:
			break;
		}
		return string.Format("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:nfse=\"http://nfse.abrasf.org.br\"><soapenv:Body><nfse:{0}><xml>{1}</xml></nfse:{0}></soapenv:Body></soapenv:Envelope>", text, WebUtility.HtmlEncode(sDadosMsg));
	}

	/// <summary>
	/// Changes only replies that contain CompNfse; any other reply comes back untouched. LoadXml
	/// throws if the reply is not well-formed XML.
	/// </summary>
	internal static unsafe string VilaVelha_IncluirURLConsulta(CConexaoVilaVelha* c, string sDadosMsg, [MarshalAs(UnmanagedType.U1)] bool bEhSubstituicao)
	{
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.LoadXml(sDadosMsg);
		if (jjc((CConexaoNFSeBase*)c, "CompNfse", xmlDocument, 0, "") != null)
		{
			// The jjb lookups pass true as their last argument, while the jjc lookups for CompNfse
			// and Cpf may return null, as the checks that follow show.
			XmlNode xmlNode = jjb((CConexaoNFSeBase*)c, "Nfse", xmlDocument, 0, "", true);
			XmlNode xmlNode2 = null;
			if (bEhSubstituicao)
			{
				xmlNode2 = jjb((CConexaoNFSeBase*)c, "Nfse", xmlDocument, 1, "", true);
			}
			XmlNode xmlNode3 = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", xmlDocument, 0, "", true);
			XmlNode xmlNode4 = jjb((CConexaoNFSeBase*)c, "Numero", xmlDocument, 0, "", true);
			// A CPF found under Prestador takes priority over the CNPJ, so individual providers
			// still fill the cnpj query parameter of the URL.
			XmlNode xmlNode5 = jjc((CConexaoNFSeBase*)c, "Cpf", xmlDocument, 0, "Prestador");
			if (xmlNode5 == null)
			{
				xmlNode5 = jjb((CConexaoNFSeBase*)c, "Cnpj", xmlDocument, 0, "", true);
			}
			// The new element has no namespace. Inside a parent with a default namespace it
			// serializes as xmlns="", which the Replace below removes from the returned text.
			XmlElement xmlElement = xmlDocument.CreateElement("URLConsulta");
			// The lookup URL takes the provider document, the note number and the verification
			// code in that order, each from the first matching element.
			string innerText = string.Format("http://tributacao.vilavelha.es.gov.br/tbw/loginWeb.jsp?execobj=NFENotaFiscalBuscarDireto&cnpj={0}&numero={1}&chave={2}", xmlNode5.InnerText, xmlNode4.InnerText, xmlNode3.InnerText);
			xmlElement.InnerText = innerText;
			xmlNode.AppendChild(xmlElement);
			if (xmlNode2 != null)
			{
				xmlNode2.AppendChild(xmlElement);
			}
			return xmlDocument.OuterXml.Replace("xmlns=\"\"", "");
		}
		return sDadosMsg;
	}

	/// <summary>
	/// Reads back the element added by VilaVelha_IncluirURLConsulta, so it should only be used on
	/// documents that went through that step.
	/// </summary>
	internal static unsafe string VilaVelha_GetURLConsulta(CConexaoVilaVelha* c, XmlDocument doc)
	{
		return jjb((CConexaoNFSeBase*)c, "URLConsulta", doc, 0, "", true).InnerText;
	}

	internal static unsafe string Vitoria_GetXPathIdentificacaoRps(CConexaoVitoria* c)
	{
		return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
	}

	internal static unsafe string Vitoria_GetTagDataHora(CConexaoVitoria* c)
	{
		return "DataHora";
	}

	/// <summary>
	/// Same header attributes as the Vila Velha version, but a null element is ignored.
	/// </summary>
	internal static unsafe void Vitoria_SetAtributosCabecalho(CConexaoVitoria* c, XmlElement eCabec)
	{
		if (eCabec != null)
		{
			eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
			eCabec.SetAttribute("versao", hgn((CConexaoNFSeBase*)c));
			eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
		}
	}

	internal static unsafe void Vitoria_SetAtributosLote(CConexaoVitoria* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("Id", $"Lote_{sNumLote}");
			eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// Acts only when the reply contains code A31. It then deletes that code, every message-list
	/// and message wrapper tag, and the fixed success texts. Any other messages in the same reply
	/// also lose their wrapper tags, and their inner elements stay in place.
	/// </summary>
	internal static unsafe string Vitoria_RemoverMensagemSucesso(CConexaoVitoria* c, string sDadosMsg)
	{
		if (sDadosMsg.Contains("<Codigo>A31</Codigo>"))
		{
			sDadosMsg = sDadosMsg.Replace("<Codigo>A31</Codigo>", "");
			sDadosMsg = sDadosMsg.Replace("<ListaMensagemRetorno>", "");
			sDadosMsg = sDadosMsg.Replace("</ListaMensagemRetorno>", "");
			sDadosMsg = sDadosMsg.Replace("<MensagemRetorno>", "");
			sDadosMsg = sDadosMsg.Replace("</MensagemRetorno>", "");
			sDadosMsg = sDadosMsg.Replace("<Mensagem>Arquivo processado com sucesso</Mensagem>", "");
			sDadosMsg = sDadosMsg.Replace("<Correcao>Todos os RPS do arquivo foram convertidos em NFS-e com sucesso.</Correcao>", "");
		}
		return sDadosMsg;
	}

	/// <summary>
	/// A value of 2 from the environment block at offset 1392 selects the homologation client, and
	/// anything else selects production. Both branches configure the client through jiz before the
	/// call.
	/// </summary>
	internal static unsafe string Vitoria_RecepcionarLoteRps(CConexaoVitoria* c, string sURL, string sDadosMsg)
	{
		if (ObterTipoAmbiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
		{
			selrovia.Vitoria_Hom.NotaFiscalService notaFiscalService = new selrovia.Vitoria_Hom.NotaFiscalService();
			jiz((CConexaoNFSeBase*)c, (SoapHttpClientProtocol)notaFiscalService, sURL);
			return notaFiscalService.RecepcionarLoteRps(sDadosMsg);
		}
		selrovia.Vitoria_Pro.NotaFiscalService notaFiscalService2 = new selrovia.Vitoria_Pro.NotaFiscalService();
		jiz((CConexaoNFSeBase*)c, (SoapHttpClientProtocol)notaFiscalService2, sURL);
		return notaFiscalService2.RecepcionarLoteRps(sDadosMsg);
	}

	/// <summary>
	/// Unlike the other Vitoria calls, the environment choice here comes from hdw on the base
	/// connection.
	/// </summary>
	internal static unsafe string Vitoria_ConsultarLoteRps(CConexaoVitoria* c, string sURL, string sDadosMsg)
	{
		try
		{
			if (hdw((CConexaoNFSeBase*)c))
			{
				selrovia.Vitoria_Hom.NotaFiscalService notaFiscalService = new selrovia.Vitoria_Hom.NotaFiscalService();
				jiz((CConexaoNFSeBase*)c, (SoapHttpClientProtocol)notaFiscalService, sURL);
				return notaFiscalService.ConsultarLoteRps(sDadosMsg);
			}
			selrovia.Vitoria_Pro.NotaFiscalService notaFiscalService2 = new selrovia.Vitoria_Pro.NotaFiscalService();
			jiz((CConexaoNFSeBase*)c, (SoapHttpClientProtocol)notaFiscalService2, sURL);
			return notaFiscalService2.ConsultarLoteRps(sDadosMsg);
		}
		catch (Exception ex)
		{
			Exception ex2 = ex;
			// An exception whose message says the lot is not yet processed becomes an empty
			// string, so callers can treat it as "try again later". Every other exception is
			// rethrown with its stack trace kept.
			if (ex2.Message.ToString().Contains("Lote de RPS ainda não processado:"))
			{
				return "";
			}
			throw;
		}
	}

	internal static unsafe string Vitoria_CancelarNfse(CConexaoVitoria* c, string sURL, string sDadosMsg)
	{
		if (ObterTipoAmbiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
		{
			selrovia.Vitoria_Hom.NotaFiscalService notaFiscalService = new selrovia.Vitoria_Hom.NotaFiscalService();
			jiz((CConexaoNFSeBase*)c, (SoapHttpClientProtocol)notaFiscalService, sURL);
			return notaFiscalService.CancelarNfse(sDadosMsg);
		}
		selrovia.Vitoria_Pro.NotaFiscalService notaFiscalService2 = new selrovia.Vitoria_Pro.NotaFiscalService();
		jiz((CConexaoNFSeBase*)c, (SoapHttpClientProtocol)notaFiscalService2, sURL);
		return notaFiscalService2.CancelarNfse(sDadosMsg);
	}

	internal static unsafe string Vitoria_ConsultarNfsePorRps(CConexaoVitoria* c, string sURL, string sDadosMsg)
	{
		if (ObterTipoAmbiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392)) == 2)
		{
			selrovia.Vitoria_Hom.NotaFiscalService notaFiscalService = new selrovia.Vitoria_Hom.NotaFiscalService();
			jiz((CConexaoNFSeBase*)c, (SoapHttpClientProtocol)notaFiscalService, sURL);
			return notaFiscalService.ConsultarNfsePorRps(sDadosMsg);
		}
		selrovia.Vitoria_Pro.NotaFiscalService notaFiscalService2 = new selrovia.Vitoria_Pro.NotaFiscalService();
		jiz((CConexaoNFSeBase*)c, (SoapHttpClientProtocol)notaFiscalService2, sURL);
		return notaFiscalService2.ConsultarNfsePorRps(sDadosMsg);
	}

	/// <summary>
	/// Returns true only for 32 through 47 and for 58, 59, 61, 63, 64 and 92; every other value,
	/// including negatives, returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsEspecialCertificado(int c)
	{
		switch (c)
		{
		default:
			return false;
		case 32:
		case 33:
		case 34:
		case 35:
		case 36:
		case 37:
		case 38:
		case 39:
		case 40:
		case 41:
		case 42:
		case 43:
		case 44:
		case 45:
		case 46:
		case 47:
		case 58:
		case 59:
		case 61:
		case 63:
		case 64:
		case 92:
			return true;
		}
	}

	/// <summary>
	/// The proxy settings come from fixed offsets in the configuration block: strings at 300, 600,
	/// 900 and 1200 and the port as an int at 1520.
	/// </summary>
	internal static unsafe void ConfigurarProxy(tagREG_REG_WSDL_CFG_NFSNFEPS* RegWSDL, string psURI, CWSDL_SEFAZ pNfe)
	{
		// The test is IndexOf > 0, so the host text must appear after position 0 of the URI to
		// clear the proxy. A URI that starts with it keeps the proxy, and psURI must not be null.
		if (psURI.IndexOf(".intranet.example") > 0)
		{
			pNfe.m_sProxyServer = "";
			pNfe.m_sProxyServer_Usuario = "";
			pNfe.m_sProxyServer_Senha = "";
			pNfe.m_sProxyServer_Dominio = "";
			pNfe.m_iProxyPort = 0;
		}
		else
		{
			// Each native field is read up to its first null byte, so an empty field gives an
			// empty string.
			pNfe.m_sProxyServer = new string((sbyte*)((byte*)RegWSDL + 300));
			pNfe.m_sProxyServer_Usuario = new string((sbyte*)((byte*)RegWSDL + 600));
			pNfe.m_sProxyServer_Senha = new string((sbyte*)((byte*)RegWSDL + 900));
			pNfe.m_sProxyServer_Dominio = new string((sbyte*)((byte*)RegWSDL + 1200));
			pNfe.m_iProxyPort = *(int*)((byte*)RegWSDL + 1520);
		}
	}

	/// <summary>
	/// Reads the two flags at offsets 1503 and 1501 as true only when the byte equals exactly 1, so
	/// a stored 2 counts as false.
	/// </summary>
	internal static unsafe CChamaWebServiceParam CriarChamaWebServiceParam(CConexaoWebServiceNFeBase* c, CNFE_WebService webService, tagREG_REG_WSDL_CFG_NFSNFEPS* pRegWSDL, sbyte cAmbiente, uint ltpSEFAZ, ushort iMod, uint nStopMessage)
	{
		byte b = (byte)((*(sbyte*)((byte*)pRegWSDL + 1503) == 1) ? 1u : 0u);
		byte b2 = (byte)((*(sbyte*)((byte*)pRegWSDL + 1501) == 1) ? 1u : 0u);
		string filepath;
		// With no WSDL name the file path stays null. Otherwise the name is joined to the
		// directory string at offset 12 of the connection.
		if (string.IsNullOrEmpty(webService.m_WSDL))
		{
			filepath = null;
		}
		else
		{
			filepath = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 12))), webService.m_WSDL);
		}
		// Passes the same proxy fields that ConfigurarProxy copies, plus the string at offset 0
		// and ints at 1512 and 1516. The port int is cut to ushort, so 70000 becomes 4464. new Uri
		// throws if m_Endereco is null or not an absolute URI.
		return new CChamaWebServiceParam(filepath, b2 != 0, b != 0, khc(c, pRegWSDL), new string((sbyte*)pRegWSDL), (uint)(*(int*)((byte*)pRegWSDL + 1512)), new string((sbyte*)((byte*)pRegWSDL + 300)), new string((sbyte*)((byte*)pRegWSDL + 600)), new string((sbyte*)((byte*)pRegWSDL + 900)), new string((sbyte*)((byte*)pRegWSDL + 1200)), (ushort)(*(int*)((byte*)pRegWSDL + 1520)), new Uri(webService.m_Endereco), (uint)(*(int*)((byte*)pRegWSDL + 1516)), cAmbiente, ltpSEFAZ, iMod, webService.m_iServico, nStopMessage);
	}

	internal static string GetXMLnsPortalPublico()
	{
		return "http://www.portalfiscal.inf.br/nfe";
	}

	internal static string GetXMLnsPortalPublicoMDFe()
	{
		return "http://www.portalfiscal.inf.br/mdfe";
	}

	/// <summary>
	/// Fills the template with the event name first and the version second. For example iVersao 103
	/// gives offset 2, "v1_03_02", and iEvento 80 gives offset 8, "evtPrestadorServicos".
	/// </summary>
	internal static string GetXMLnsReinf(ushort iEvento, ushort iVersao)
	{
		string arg = "http://www.reinf.esocial.gov.br/schemas/{0}/{1}";
		// The ushort is promoted to int before subtracting, so values below 101 give a negative
		// offset and fall to "v1_00_00" rather than wrapping.
		string arg2 = (iVersao - 101) switch
		{
			0 => "v1_01_01", 
			1 => "v1_02_00", 
			2 => "v1_03_02", 
			3 => "v1_04_00", 
			4 => "v1_05_01", 
			_ => "v1_00_00", 
		};
		// Events outside 72 to 91 yield "eventodesconhecido"; the returned string is still a
		// complete namespace that a schema lookup can try.
		string arg3 = (iEvento - 72) switch
		{
			0 => "envioLoteEventos", 
			1 => "envioConsultaInformacoesConsolidadas", 
			2 => "evtEspDesportivo", 
			3 => "evtExclusao", 
			4 => "evtFechamento", 
			5 => "evtInfoContribuinte", 
			6 => "evtInfoCPRB", 
			7 => "evtInfoProdRural", 
			8 => "evtPrestadorServicos", 
			9 => "evtReabreEvPer", 
			10 => "evtRecursoRecebidoAssociacao", 
			11 => "evtRecursoRepassadoAssociacao", 
			12 => "evtTabProcesso", 
			13 => "evtTomadorServicos", 
			14 => "retornoEvento", 
			15 => "retornoLoteEventos", 
			16 => "evtTotalContrib", 
			17 => "evtTotal", 
			18 => "evt2055AquisicaoProdRural", 
			19 => "retornoRecibosChaveEvento", 
			_ => "eventodesconhecido"
		};
		return string.Format(arg, arg3, arg2);
	}

	/// <summary>
	/// The base directory is the native string at offset 4. The sub-directory is added only when it
	/// is non-empty, so both layouts give a valid path.
	/// </summary>
	internal static unsafe string GetCaminhoEsquema(CConexaoWebServiceNFeBase* c, CNFE_TipoXML TipoEsquema)
	{
		string path = new string(ObterBufferCString((cg*)((byte*)c + 4)));
		string text;
		if (!string.IsNullOrEmpty(TipoEsquema.m_SubDirEsquema))
		{
			text = Path.Combine(path, TipoEsquema.m_SubDirEsquema, TipoEsquema.m_ArquivoEsquema);
		}
		else
		{
			text = Path.Combine(path, TipoEsquema.m_ArquivoEsquema);
		}
		return text;
	}

	/// <summary>
	/// Takes the first ConsultaResultadoFechamento2099 element anywhere in the document and returns
	/// its markup with the namespaces stripped. If no such element exists, the indexer yields null
	/// and the OuterXml access throws.
	/// </summary>
	internal static unsafe string GetConsultaResultadoFechamento2099(CConexaoWebServiceNFeBase* c, string xmlConsulta)
	{
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.LoadXml(xmlConsulta);
		return NoNamespaceXmlTextWriter.StripNamespaces(xmlDocument.GetElementsByTagName("ConsultaResultadoFechamento2099")[0].OuterXml);
	}

	/// <summary>
	/// Request and reply files go in the directory at offset 8 of the connection and are named
	/// {id}-{suffix}.xml. For example an id of "ABC" gives "&lt;dir&gt;/ABC-envEvento.xml", so
	/// paired request and reply files differ only by suffix.
	/// </summary>
	internal static unsafe string GetArquivoEnvEvento(CConexaoWebServiceNFeBase* c, string sID)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sID);
		path = path + "-envEvento";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoRetEnvEvento(CConexaoWebServiceNFeBase* c, string sID)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sID);
		path = path + "-retEnvEvento";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoEnvEventoCTe(CConexaoWebServiceNFeBase* c, string sID)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sID);
		path = path + "-envEventoCTe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoRetEnvEventoCTe(CConexaoWebServiceNFeBase* c, string sID)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sID);
		path = path + "-retEnvEventoCTe";
		return path + ".xml";
	}

	/// <summary>
	/// Helpers without an id use kee(false, false) as the base name with every ':' and '-' removed.
	/// Two calls that get the same kee value build the same path and would overwrite each other's
	/// file.
	/// </summary>
	internal static unsafe string GetArquivoPedSta(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-ped-sta";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoSta(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-sta";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoPedSit(CConexaoWebServiceNFeBase* c, string sChaveAcesso)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sChaveAcesso);
		path = path + "-ped-sit";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoSit(CConexaoWebServiceNFeBase* c, string sChaveAcesso)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sChaveAcesso);
		path = path + "-sit";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoEnvLote(CConexaoWebServiceNFeBase* c, string sLote)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sLote);
		path = path + "-env-lot";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoRec(CConexaoWebServiceNFeBase* c, string sLote)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sLote);
		path = path + "-rec";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoPedRec(CConexaoWebServiceNFeBase* c, string sRecibo)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sRecibo);
		path = path + "-ped-rec";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoProRec(CConexaoWebServiceNFeBase* c, string sRecibo)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sRecibo);
		path = path + "-pro-rec";
		return path + ".xml";
	}

	/// <summary>
	/// The disabling range name joins its fields with no separators, so different field splits that
	/// join to the same text share one file.
	/// </summary>
	internal static unsafe string GetArquivoPedInu(CConexaoWebServiceNFeBase* c, short iUF, string ano, string cnpj, string mod, string serie, string nNFIni, string nNFFin)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), $"{iUF}{ano}{cnpj}{mod}{serie}{nNFIni}{nNFFin}");
		path = path + "-ped-inu";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoInu(CConexaoWebServiceNFeBase* c, short iUF, string ano, string cnpj, string mod, string serie, string nNFIni, string nNFFin)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), $"{iUF}{ano}{cnpj}{mod}{serie}{nNFIni}{nNFFin}");
		path = path + "-inu";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoPedConsCad(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-ped-consCad";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoConsCad(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-consCad";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoPedStaCTe(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-ped-sta-CTe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoStaCTe(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-sta-CTe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoPedSitCTe(CConexaoWebServiceNFeBase* c, string sChaveAcesso)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sChaveAcesso);
		path = path + "-ped-sit-CTe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoSitCTe(CConexaoWebServiceNFeBase* c, string sChaveAcesso)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sChaveAcesso);
		path = path + "-sit-CTe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoEnvLoteMDFe(CConexaoWebServiceNFeBase* c, string sLote)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sLote);
		path = path + "-env-lot-MDFe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoRecMDFe(CConexaoWebServiceNFeBase* c, string sLote)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sLote);
		path = path + "-rec-MDFe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoPedRecMDFe(CConexaoWebServiceNFeBase* c, string sRecibo)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sRecibo);
		path = path + "-ped-rec-MDFe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoProRecMDFe(CConexaoWebServiceNFeBase* c, string sRecibo)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sRecibo);
		path = path + "-pro-rec-MDFe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoPedStaMDFe(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-ped-sta-MDFe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoStaMDFe(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-sta-MDFe";
		return path + ".xml";
	}

	/// <summary>
	/// Unlike the NF-e and CTe situation files, the MDFe ones use the kee-derived base name rather
	/// than an access key.
	/// </summary>
	internal static unsafe string GetArquivoPedSitMDFe(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-ped-sit-MDFe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoSitMDFe(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-sit-MDFe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoPedCneMDFe(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-ped-cne-MDFe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoCneMDFe(CConexaoWebServiceNFeBase* c)
	{
		string text = "";
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), kee(false, false).Replace(":", text).Replace("-", text));
		path = path + "-cne-MDFe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoEventoMDFe(CConexaoWebServiceNFeBase* c, string sID)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sID);
		path = path + "-eventoMDFe";
		return path + ".xml";
	}

	internal static unsafe string GetArquivoRetEventoMDFe(CConexaoWebServiceNFeBase* c, string sID)
	{
		string path = Path.Combine(new string(ObterBufferCString((cg*)((byte*)c + 8))), sID);
		path = path + "-retEventoMDFe";
		return path + ".xml";
	}
}
