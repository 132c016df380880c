/*
 * Per-city NFS-e connection routines. Each one takes a pointer to a native connection block. Some
 * shape outgoing XML (header, lot and query attributes, tag names), and others send a message and
 * return the reply text. Senders read an environment code through MestreNFSe_Ambiente at byte
 * offset 1392 of the block. Where a city has separate proxy classes, they pick the _Hom one when
 * that code equals 2, and each proxy is handed to jiz with the URL before it is called. The DSF
 * routines also keep files on disk, while Nova Lima builds its own SOAP envelope, posts it and
 * unwraps the Outputxml text before passing it to jab.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable 618

internal partial class Module1
{
	/// <summary>
	/// Reads an sbyte from the block at offset 1392 of a connection; every sender below compares
	/// the result with 2 to choose its branch or to refuse the call.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static unsafe extern sbyte MestreNFSe_Ambiente(CWKDadosDF_MestreNFSe* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static unsafe extern void NativeDelete(void* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static unsafe extern void NativeDelete(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static unsafe extern ATL.v* MDFeEnderEmit_Get(CWKMDFe_xml_infMDFe_emit_ender_Emit* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static unsafe extern CWKDadosDF_NFeTicketEmissao* NFeTicketEmissao_Assign(CWKDadosDF_NFeTicketEmissao* p0, long* p1);

	/// <summary>
	/// Transforms the message through ius with selector 4, then posts it to sURL with the fixed
	/// CancelarNfse SOAP action and returns the raw reply text; exceptions propagate to the caller.
	/// </summary>
	internal static unsafe string Blumenau_CancelarNfse(CConexaoBlumenau* c, string sURL, string sDadosMsg)
	{
		string result = null;
		try
		{
			sDadosMsg = ius(c, sDadosMsg, 4);
			result = string.Empty;
			return WebPostAction.Post(sURL, "http://nfse.abrasf.org.br/INfseService/CancelarNfse", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
		}
		catch (Exception projectError)
		{
			throw projectError;
		}
	}

	/// <summary>
	/// The path is relative, with no leading slash, and runs from the declaration element down to
	/// the RPS identification node.
	/// </summary>
	internal static unsafe string Brodowski_CaminhoIdentificacaoRps(CConexaoBrodowski* c)
	{
		return "InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
	}

	internal static unsafe string Brodowski_TagDataHoraCancelamento(CConexaoBrodowski* c)
	{
		return "DataHora";
	}

	/// <summary>
	/// Sets the default namespace from hdx and the version from hgn, then declares the dsig prefix
	/// for the W3C XML Signature namespace so signature elements can use it.
	/// </summary>
	internal static unsafe void Brodowski_AtributosCabecalho(CConexaoBrodowski* c, XmlElement eCabec)
	{
		eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
		eCabec.SetAttribute("versao", hgn((CConexaoNFSeBase*)c));
		eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
	}

	/// <summary>
	/// A null element is ignored; otherwise, for example, sNumLote "15" gives Id "Lote_15", and the
	/// lot version comes from hfc.
	/// </summary>
	internal static unsafe void Brodowski_AtributosLote(CConexaoBrodowski* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("Id", string.Format("Lote_{0}", sNumLote));
			eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// Refuses when the environment code is 2, as the exception text says this city has no
	/// homologation service; otherwise it returns a fresh production proxy without configuring it.
	/// </summary>
	internal static unsafe SoapHttpClientProtocol Campinas_CriarWebService(CConexaoCampinas* c)
	{
		if (MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
		{
			throw new CNFSAUTOException("Não existe ambiente de homologação para esta prefeitura.");
		}
		return new selrovia.Campinas_Pro.LoteRpsService();
	}

	/// <summary>
	/// Same rule as Campinas: code 2 throws CNFSAUTOException, and any other value yields a new
	/// production LoteRpsService.
	/// </summary>
	internal static unsafe SoapHttpClientProtocol CampoGrande_CriarWebService(CConexaoCampoGrande* c)
	{
		if (MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
		{
			throw new CNFSAUTOException("Não existe ambiente de homologação para esta prefeitura.");
		}
		return new selrovia.CampoGrande_Pro.LoteRpsService();
	}

	/// <summary>
	/// Each Campo Grande operation builds its own proxy, which throws first when the environment
	/// code is 2, lets jiz set it up for sURL, then calls the matching service method with the
	/// message unchanged.
	/// </summary>
	internal static unsafe string CampoGrande_EnviarLote(CConexaoCampoGrande* c, string sURL, string sMensagemEnvio)
	{
		SoapHttpClientProtocol soapHttpClientProtocol = CampoGrande_CriarWebService(c);
		jiz((CConexaoNFSeBase*)c, soapHttpClientProtocol, sURL);
		return ((selrovia.CampoGrande_Pro.LoteRpsService)soapHttpClientProtocol).enviar(sMensagemEnvio);
	}

	internal static unsafe string CampoGrande_ConsultarLote(CConexaoCampoGrande* c, string sURL, string sMensagemEnvio)
	{
		SoapHttpClientProtocol soapHttpClientProtocol = CampoGrande_CriarWebService(c);
		jiz((CConexaoNFSeBase*)c, soapHttpClientProtocol, sURL);
		return ((selrovia.CampoGrande_Pro.LoteRpsService)soapHttpClientProtocol).consultarLote(sMensagemEnvio);
	}

	internal static unsafe string CampoGrande_ConsultarNfsePorRps(CConexaoCampoGrande* c, string sURL, string sMensagemEnvio)
	{
		SoapHttpClientProtocol soapHttpClientProtocol = CampoGrande_CriarWebService(c);
		jiz((CConexaoNFSeBase*)c, soapHttpClientProtocol, sURL);
		return ((selrovia.CampoGrande_Pro.LoteRpsService)soapHttpClientProtocol).consultarNFSeRps(sMensagemEnvio);
	}

	internal static unsafe string CampoGrande_CancelarNfse(CConexaoCampoGrande* c, string sURL, string sMensagemEnvio)
	{
		SoapHttpClientProtocol soapHttpClientProtocol = CampoGrande_CriarWebService(c);
		jiz((CConexaoNFSeBase*)c, soapHttpClientProtocol, sURL);
		return ((selrovia.CampoGrande_Pro.LoteRpsService)soapHttpClientProtocol).cancelar(sMensagemEnvio);
	}

	/// <summary>
	/// Only the attribute name is lowercased, so "&lt;InfRps Id=\"R1\"&gt;" becomes "&lt;InfRps
	/// id=\"R1\"&gt;"; iEnum and sCabecalhoMsg are left untouched.
	/// </summary>
	internal static unsafe string Canoas_AjustarMensagem(CConexaoCanoas* c, string sMensagemXml, int iEnum, ref string sCabecalhoMsg)
	{
		return sMensagemXml.Replace("InfRps Id", "InfRps id");
	}

	internal static unsafe string Canoas_TagDataHoraCancelamento(CConexaoCanoas* c)
	{
		return "DataHora";
	}

	/// <summary>
	/// The version is the fixed "201001" rather than a value read from the connection, unlike the
	/// Brodowski header.
	/// </summary>
	internal static unsafe void Canoas_AtributosCabecalho(CConexaoCanoas* c, XmlElement eCabec)
	{
		if (eCabec != null)
		{
			eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
			eCabec.SetAttribute("versao", "201001");
		}
	}

	/// <summary>
	/// Uses a lowercase "id" attribute, matching the rename done by Canoas_AjustarMensagem, and
	/// sets no version.
	/// </summary>
	internal static unsafe void Canoas_AtributosLote(CConexaoCanoas* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("id", $"Lote_{sNumLote}");
		}
	}

	/// <summary>
	/// The value from irm goes as the first Execute argument on both branches; environment code 2
	/// selects the _Hom proxy class and any other value selects _Pro.
	/// </summary>
	internal static unsafe string Canoas_EnviarLote(CConexaoCanoas* c, string sURL, string sDadosMsg)
	{
		string sUsuarioPasswordHash = irm((CConexaoAbrasf*)c);
		if (MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
		{
			selrovia.Canoas_RecepcionarLoteRps_Hom.RecepcionarLoteRPS recepcionarLoteRPS = new selrovia.Canoas_RecepcionarLoteRps_Hom.RecepcionarLoteRPS();
			jiz((CConexaoNFSeBase*)c, recepcionarLoteRPS, sURL);
			return recepcionarLoteRPS.Execute(sUsuarioPasswordHash, sDadosMsg);
		}
		selrovia.Canoas_RecepcionarLoteRps_Pro.RecepcionarLoteRPS recepcionarLoteRPS2 = new selrovia.Canoas_RecepcionarLoteRps_Pro.RecepcionarLoteRPS();
		jiz((CConexaoNFSeBase*)c, recepcionarLoteRPS2, sURL);
		return recepcionarLoteRPS2.Execute(sUsuarioPasswordHash, sDadosMsg);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Canoas_ConsultarSituacaoLote(CConexaoCanoas* c, ref string sXmlConsultaSituacao)
	{
		string text = sXmlConsultaSituacao.Replace("ConsultarLoteRpsEnvio", "ConsultarSituacaoLoteRpsEnvio");
		sXmlConsultaSituacao = text;
		string text2 = jix((CConexaoNFSeBase*)c, text);
		if (text2.Contains("<Situacao>4</Situacao>"))
		{
			return false;
		}
		sXmlConsultaSituacao = text2.Replace("ConsultarSituacaoLoteRpsResposta", "ConsultarLoteRpsResposta");
		return true;
	}

	/// <summary>
	/// Same Hom/Pro switch as Canoas_EnviarLote, with the irm value passed first to Execute.
	/// </summary>
	internal static unsafe string Canoas_ConsultarSituacaoLoteRps(CConexaoCanoas* c, string sURL, string sDadosMsg)
	{
		string sUsuarioPasswordHash = irm((CConexaoAbrasf*)c);
		if (MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
		{
			selrovia.Canoas_ConsultarSituacaoLoteRps_Hom.ConsultarSituacaoLoteRps consultarSituacaoLoteRps = new selrovia.Canoas_ConsultarSituacaoLoteRps_Hom.ConsultarSituacaoLoteRps();
			jiz((CConexaoNFSeBase*)c, consultarSituacaoLoteRps, sURL);
			return consultarSituacaoLoteRps.Execute(sUsuarioPasswordHash, sDadosMsg);
		}
		selrovia.Canoas_ConsultarSituacaoLoteRps_Pro.ConsultarSituacaoLoteRps consultarSituacaoLoteRps2 = new selrovia.Canoas_ConsultarSituacaoLoteRps_Pro.ConsultarSituacaoLoteRps();
		jiz((CConexaoNFSeBase*)c, consultarSituacaoLoteRps2, sURL);
		return consultarSituacaoLoteRps2.Execute(sUsuarioPasswordHash, sDadosMsg);
	}

	/// <summary>
	/// Same Hom/Pro switch and irm argument as the other Canoas senders.
	/// </summary>
	internal static unsafe string Canoas_ConsultarNfsePorRps(CConexaoCanoas* c, string sURL, string sDadosMsg)
	{
		string sUsuarioPasswordHash = irm((CConexaoAbrasf*)c);
		if (MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
		{
			selrovia.Canoas_ConsultarNfsePorRps_Hom.ConsultarNfsePorRps consultarNfsePorRps = new selrovia.Canoas_ConsultarNfsePorRps_Hom.ConsultarNfsePorRps();
			jiz((CConexaoNFSeBase*)c, consultarNfsePorRps, sURL);
			return consultarNfsePorRps.Execute(sUsuarioPasswordHash, sDadosMsg);
		}
		selrovia.Canoas_ConsultarNfsePorRps_Pro.ConsultarNfsePorRps consultarNfsePorRps2 = new selrovia.Canoas_ConsultarNfsePorRps_Pro.ConsultarNfsePorRps();
		jiz((CConexaoNFSeBase*)c, consultarNfsePorRps2, sURL);
		return consultarNfsePorRps2.Execute(sUsuarioPasswordHash, sDadosMsg);
	}

	/// <summary>
	/// Same Hom/Pro switch and irm argument as the other Canoas senders.
	/// </summary>
	internal static unsafe string Canoas_CancelarNfse(CConexaoCanoas* c, string sURL, string sDadosMsg)
	{
		string sUsuarioPasswordHash = irm((CConexaoAbrasf*)c);
		if (MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
		{
			selrovia.Canoas_CancelarNfse_Hom.CancelarNfse cancelarNfse = new selrovia.Canoas_CancelarNfse_Hom.CancelarNfse();
			jiz((CConexaoNFSeBase*)c, cancelarNfse, sURL);
			return cancelarNfse.Execute(sUsuarioPasswordHash, sDadosMsg);
		}
		selrovia.Canoas_CancelarNfse_Pro.CancelarNfse cancelarNfse2 = new selrovia.Canoas_CancelarNfse_Pro.CancelarNfse();
		jiz((CConexaoNFSeBase*)c, cancelarNfse2, sURL);
		return cancelarNfse2.Execute(sUsuarioPasswordHash, sDadosMsg);
	}

	internal static unsafe string Curitiba_NamespaceXsi(CConexaoCuritiba* c)
	{
		return "http://www.w3.org/2001/XMLSchema-instance";
	}

	internal static unsafe string Curitiba_TagDataHoraCancelamento(CConexaoCuritiba* c)
	{
		return "DataHoraCancelamento";
	}

	/// <summary>
	/// The xmlns comes from ijj, the same value the Curitiba senders use as the XmlRoot namespace
	/// when deserializing requests.
	/// </summary>
	internal static unsafe void Curitiba_AtributosEnvioLote(CConexaoCuritiba* c, XmlElement envioLote)
	{
		if (envioLote != null)
		{
			envioLote.SetAttribute("xmlns", ijj((CConexaoNFSeBase*)c));
		}
	}

	internal static unsafe void Curitiba_AtributosCancelamento(CConexaoCuritiba* c, XmlElement eCancelar)
	{
		if (eCancelar != null)
		{
			eCancelar.SetAttribute("xmlns", ijj((CConexaoNFSeBase*)c));
		}
	}

	internal static unsafe void Curitiba_AtributosConsulta(CConexaoCuritiba* c, XmlElement eConsulta, int iEnum)
	{
		if (eConsulta != null)
		{
			eConsulta.SetAttribute("xmlns", ijj((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// Lowercase "id"; for example, lot "7" gives "Lote_7".
	/// </summary>
	internal static unsafe void Curitiba_AtributosLote(CConexaoCuritiba* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("id", $"Lote_{sNumLote}");
		}
	}

	/// <summary>
	/// Looks up Cnpj under IdentificacaoPrestador and Numero and CodigoVerificacao under InfNfse
	/// through jjb, then places their texts in the doc, num and cod query parameters of the city
	/// portal address.
	/// </summary>
	internal static unsafe string Curitiba_UrlNfse(CConexaoCuritiba* c, XmlDocument docXML)
	{
		XmlNode xmlNode = jjb((CConexaoNFSeBase*)c, "Cnpj", docXML, 0, "IdentificacaoPrestador", true);
		XmlNode xmlNode2 = jjb((CConexaoNFSeBase*)c, "Numero", docXML, 0, "InfNfse", true);
		XmlNode xmlNode3 = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", docXML, 0, "InfNfse", true);
		return $"https://isscuritiba.curitiba.pr.gov.br/portalnfse/Default.aspx?doc={xmlNode.InnerText}&num={xmlNode2.InnerText}&cod={xmlNode3.InnerText}";
	}

	/// <summary>
	/// The environment code is written to a static field of the Curitiba proxy class before the
	/// instance is created, so this state is shared by all Curitiba calls and must be set first.
	/// </summary>
	internal static unsafe string Curitiba_EnviarLote(CConexaoCuritiba* c, string sURL, string sDadosMsg)
	{
		NFSeWebService.PR.Curitiba.cAmbiente = MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L));
		NFSeWebService.PR.Curitiba curitiba = new NFSeWebService.PR.Curitiba();
		jiz((CConexaoNFSeBase*)c, curitiba, sURL);
		NFSeWebService.PR.EnviarLoteRpsEnvio obj = new NFSeWebService.PR.EnviarLoteRpsEnvio();
		// The text message is turned into a typed request by an XmlSerializer whose root name and
		// namespace (from ijj) must match sDadosMsg's root, or Deserialize throws.
		XmlRootAttribute xmlRoot = new XmlRootAttribute("EnviarLoteRpsEnvio");
		xmlRoot.Namespace = ijj((CConexaoNFSeBase*)c);
		NFSeWebService.PR.EnviarLoteRpsResposta enviarLoteRpsResposta = curitiba.RecepcionarLoteRps((NFSeWebService.PR.EnviarLoteRpsEnvio)new XmlSerializer(obj.GetType(), xmlRoot).Deserialize(new StringReader(sDadosMsg)));
		// The typed reply is turned back into XML text with the given root name, so callers
		// receive a string like the other senders return.
		return SerializarComRaiz((CConexaoNFSe*)c, enviarLoteRpsResposta, enviarLoteRpsResposta.GetType(), "EnviarLoteRpsResposta");
	}

	/// <summary>
	/// Same static-environment, deserialize, call and reserialize sequence as Curitiba_EnviarLote,
	/// using the lot query types.
	/// </summary>
	internal static unsafe string Curitiba_ConsultarLote(CConexaoCuritiba* c, string sURL, string sDadosMsg)
	{
		NFSeWebService.PR.Curitiba.cAmbiente = MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L));
		NFSeWebService.PR.Curitiba curitiba = new NFSeWebService.PR.Curitiba();
		jiz((CConexaoNFSeBase*)c, curitiba, sURL);
		NFSeWebService.PR.ConsultarLoteRpsEnvio obj = new NFSeWebService.PR.ConsultarLoteRpsEnvio();
		XmlRootAttribute xmlRoot = new XmlRootAttribute("ConsultarLoteRpsEnvio");
		xmlRoot.Namespace = ijj((CConexaoNFSeBase*)c);
		NFSeWebService.PR.ConsultarLoteRpsResposta consultarLoteRpsResposta = curitiba.ConsultarLoteRps((NFSeWebService.PR.ConsultarLoteRpsEnvio)new XmlSerializer(obj.GetType(), xmlRoot).Deserialize(new StringReader(sDadosMsg)));
		return SerializarComRaiz((CConexaoNFSe*)c, consultarLoteRpsResposta, consultarLoteRpsResposta.GetType(), "ConsultarLoteRpsResposta");
	}

	/// <summary>
	/// Same sequence as Curitiba_EnviarLote, using the cancellation types and root names.
	/// </summary>
	internal static unsafe string Curitiba_CancelarNfse(CConexaoCuritiba* c, string sURL, string sDadosMsg)
	{
		NFSeWebService.PR.Curitiba.cAmbiente = MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L));
		NFSeWebService.PR.Curitiba curitiba = new NFSeWebService.PR.Curitiba();
		jiz((CConexaoNFSeBase*)c, curitiba, sURL);
		NFSeWebService.PR.CancelarNfseEnvio obj = new NFSeWebService.PR.CancelarNfseEnvio();
		XmlRootAttribute xmlRoot = new XmlRootAttribute("CancelarNfseEnvio");
		xmlRoot.Namespace = ijj((CConexaoNFSeBase*)c);
		NFSeWebService.PR.CancelarNfseResposta cancelarNfseResposta = curitiba.CancelarNfse((NFSeWebService.PR.CancelarNfseEnvio)new XmlSerializer(obj.GetType(), xmlRoot).Deserialize(new StringReader(sDadosMsg)));
		return SerializarComRaiz((CConexaoNFSe*)c, cancelarNfseResposta, cancelarNfseResposta.GetType(), "CancelarNfseResposta");
	}

	/// <summary>
	/// Same sequence as Curitiba_EnviarLote, using the NFS-e by RPS query types.
	/// </summary>
	internal static unsafe string Curitiba_ConsultarNfsePorRps(CConexaoCuritiba* c, string sURL, string sDadosMsg)
	{
		NFSeWebService.PR.Curitiba.cAmbiente = MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L));
		NFSeWebService.PR.Curitiba curitiba = new NFSeWebService.PR.Curitiba();
		jiz((CConexaoNFSeBase*)c, curitiba, sURL);
		NFSeWebService.PR.ConsultarNfseRpsEnvio obj = new NFSeWebService.PR.ConsultarNfseRpsEnvio();
		XmlRootAttribute xmlRoot = new XmlRootAttribute("ConsultarNfseRpsEnvio");
		xmlRoot.Namespace = ijj((CConexaoNFSeBase*)c);
		NFSeWebService.PR.ConsultarNfseRpsResposta consultarNfseRpsResposta = curitiba.ConsultarNfsePorRps((NFSeWebService.PR.ConsultarNfseRpsEnvio)new XmlSerializer(obj.GetType(), xmlRoot).Deserialize(new StringReader(sDadosMsg)));
		return SerializarComRaiz((CConexaoNFSe*)c, consultarNfseRpsResposta, consultarNfseRpsResposta.GetType(), "ConsultarNfseRpsResposta");
	}

	internal static unsafe void DSF_AtributosCabecalho(CConexaoDSF* c, XmlElement eCabec)
	{
	}

	/// <summary>
	/// Uppercase "Id"; for example, lot "3" gives "Lote_3".
	/// </summary>
	internal static unsafe void DSF_AtributosLote(CConexaoDSF* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("Id", $"Lote_{sNumLote}");
		}
	}

	internal static unsafe string DSF_TextoPadrao(CConexaoDSF* c)
	{
		return null;
	}

	/// <summary>
	/// Opening and closing the file first makes a missing file throw before any work is done. Every
	/// "RPS" in the path is replaced, directory names included, so "lotes\\RPS_01.xml" gives
	/// "lotes\\CONTROL_01.xml", and a path without "RPS" throws ArgumentException. If the control
	/// file already exists, the RPS file is only deleted. Otherwise a LoteInfo file with five empty
	/// flag elements is written, the RPS document root is imported under it, and the RPS file is
	/// deleted; the result is always 0.
	/// </summary>
	internal static unsafe int DSFBase_CriarArquivoControle(CConexaoDSFBase* c, string sArquivo)
	{
		File.Open(sArquivo, FileMode.Open).Close();
		string text = sArquivo;
		string text2 = sArquivo.Replace("RPS", "CONTROL");
		if (text2 == sArquivo)
		{
			throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
		}
		if (File.Exists(text2))
		{
			File.Delete(sArquivo);
			return 0;
		}
		XmlDocument xmlDocument = new XmlDocument();
		try
		{
			// A parse failure is rewrapped as CNFSAUTOException with the parser message, before
			// the control file is created.
			xmlDocument.Load(sArquivo);
		}
		catch (Exception projectError)
		{
			throw new CNFSAUTOException($"Arquivo Xml não é bem-formado ou há algum problema desconhcido.\n{projectError.Message}", -2147216614);
		}
		XmlTextWriter xmlTextWriter = new XmlTextWriter(text2, Encoding.UTF8);
		xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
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
		// The skeleton just written is reloaded so the RPS root can be imported into the same
		// document that is saved back over the control path.
		XmlDocument xmlDocument2 = new XmlDocument();
		xmlDocument2.Load(text2);
		XmlNode xmlNode = nan("LoteInfo", xmlDocument2, 0, string.Empty);
		if (xmlNode != null)
		{
			xmlNode.AppendChild(xmlDocument2.ImportNode(xmlDocument.DocumentElement, deep: true));
		}
		xmlDocument2.Save(text2);
		File.Delete(text);
		return 0;
	}

	/// <summary>
	/// Declares the ns1 prefix from hdx plus the tipos and xsi prefixes, and takes schemaLocation
	/// from ijj.
	/// </summary>
	internal static unsafe void DSFBase_AtributosEnvioLote(CConexaoDSFBase* c, XmlElement envioLote)
	{
		if (envioLote != null)
		{
			envioLote.SetAttribute("xmlns:ns1", hdx((CConexaoNFSeBase*)c));
			envioLote.SetAttribute("xmlns:tipos", "http://localhost:8080/WsNFe2/tp");
			envioLote.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			envioLote.SetAttribute("xsi:schemaLocation", ijj((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// iEnum 1 points schemaLocation at the lot query schema and 2 at the NFS-e by RPS schema; any
	/// other value leaves schemaLocation unset.
	/// </summary>
	internal static unsafe void DSFBase_AtributosConsulta(CConexaoDSFBase* c, XmlElement eConsulta, int iEnum)
	{
		if (eConsulta != null)
		{
			eConsulta.SetAttribute("xmlns:ns1", hdx((CConexaoNFSeBase*)c));
			eConsulta.SetAttribute("xmlns:tipos", "http://localhost:8080/WsNFe2/tp");
			eConsulta.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			if (iEnum == 1)
			{
				eConsulta.SetAttribute("xsi:schemaLocation", "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqConsultaLote.xsd");
			}
			else if (iEnum == 2)
			{
				eConsulta.SetAttribute("xsi:schemaLocation", "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqConsultaNFSeRPS.xsd");
			}
		}
	}

	internal static unsafe void DSFBase_AtributosCancelamento(CConexaoDSFBase* c, XmlElement cancelaLote)
	{
		if (cancelaLote != null)
		{
			cancelaLote.SetAttribute("xmlns:ns1", hdx((CConexaoNFSeBase*)c));
			cancelaLote.SetAttribute("xmlns:tipos", "http://localhost:8080/WsNFe2/tp");
			cancelaLote.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			cancelaLote.SetAttribute("xsi:schemaLocation", "http://localhost:8080/WsNFe2/lote http://localhost:8080/WsNFe2/xsd/ReqCancelamentoNFSe.xsd");
		}
	}

	/// <summary>
	/// Wraps the RPS XML in a LoteInfo root and writes it to the path iqj builds with the ".xml"
	/// suffix, returning that path.
	/// </summary>
	internal static unsafe string DSFBase_GravarArquivoLote(CConexaoDSFBase* c, string sXmlRPS)
	{
		string text = $"<LoteInfo>{sXmlRPS}</LoteInfo>";
		string text2 = iqj((CConexaoNFSe*)c, ".xml");
		File.WriteAllText(text2, text);
		return text2;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DSFBase_LerErros(CConexaoDSFBase* c, string sTag, XmlElement elemListaErros, XmlDocument docResposta, XmlDocument docLote)
	{
		XmlNode xmlNode = nan(sTag, docResposta, 0, string.Empty);
		if (xmlNode != null)
		{
			if (xmlNode.ChildNodes.Count <= 0)
			{
				return false;
			}
			foreach (XmlNode current in xmlNode.ChildNodes)
			{
				XmlElement xmlElement = docLote.CreateElement("Erro");
				foreach (XmlNode current2 in current.ChildNodes)
				{
					if (current2.Name == "Codigo" || current2.Name == "Descricao")
					{
						if (current2.Name == "Codigo" && current2.InnerText == "203")
						{
							return true;
						}
						xmlElement.AppendChild(nap(current2, docLote));
					}
					elemListaErros.AppendChild(xmlElement);
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the URLNotaFiscal text found by jjc, or an empty string when the node is absent.
	/// </summary>
	internal static unsafe string DSFBase_UrlNotaFiscal(CConexaoDSFBase* c, XmlDocument doc)
	{
		string empty = string.Empty;
		XmlNode xmlNode = jjc((CConexaoNFSeBase*)c, "URLNotaFiscal", doc, 0, "");
		if (xmlNode != null)
		{
			empty = xmlNode.InnerText;
		}
		return empty;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DSFBase_PreencherStatusErros(CConexaoDSFBase* c, XmlNode nNode, uint* iPosicao, tagREG_STATUS_NFSE_NFPS* RegStatusNFSe)
	{
		if (nNode == null)
		{
			hno("3", (a.cv*)((byte*)RegStatusNFSe + 16));
			hnr("Processado com Erro", (a.ct*)((byte*)RegStatusNFSe + 24));
			return true;
		}
		if (nNode.ChildNodes.Count <= 0)
		{
			return false;
		}
		int i = 0;
		while (i < nNode.ChildNodes.Count && *iPosicao < 10)
		{
			foreach (XmlNode current in nNode.ChildNodes[i].ChildNodes)
			{
				if (current.LocalName == "Codigo")
				{
					hno(current.InnerText.Trim(), (a.cv*)((byte*)RegStatusNFSe + *iPosicao * 264 + 16));
				}
				if (current.LocalName == "Descricao")
				{
					hnr(current.InnerText.Trim(), (a.ct*)((byte*)RegStatusNFSe + *iPosicao * 264 + 24));
				}
			}
			i++;
			*iPosicao += 1u;
		}
		return true;
	}

	/// <summary>
	/// SHA-1 of the UTF-8 bytes as 40 lowercase hex digits; BitConverter yields "AB-01-...", and
	/// removing dashes and lowering gives "ab01...".
	/// </summary>
	internal static string HashSha1Hex(string sTexto)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(sTexto);
		return BitConverter.ToString(new SHA1CryptoServiceProvider().ComputeHash(bytes)).Replace("-", "").ToLower();
	}

	/// <summary>
	/// The tag "&lt;CPFCNPJRemetente&gt;" is 18 characters, so the 14 characters right after it are
	/// taken. For example, if the tag starts at index 5, the text comes from 23 to 36. The result
	/// is null when the tag is absent.
	/// </summary>
	internal static unsafe string DSFBase_CnpjRemetente(CConexaoDSFBase* c, string sMensagemXML)
	{
		string result = null;
		int num = sMensagemXML.IndexOf("<CPFCNPJRemetente>");
		if (num >= 0)
		{
			result = sMensagemXML.Substring(num + 18, 14);
		}
		return result;
	}

	internal static unsafe void NovaLima_Inicializar(CConexaoNovaLima* c)
	{
		ism((CConexaoAbrasf200*)c);
	}

	internal static unsafe string NovaLima_TagDataHoraCancelamento(CConexaoNovaLima* c)
	{
		return "DataHora";
	}

	/// <summary>
	/// Request types 0, 1, 2, 4 and 7 map to operation element names, and the other values leave
	/// the name empty. The payload is prefixed with an XML declaration and HTML-encoded, as is a
	/// fixed ABRASF header with data version 2.04, so both travel as escaped text inside the SOAP
	/// body rather than as child elements.
	/// </summary>
	internal static unsafe string NovaLima_MontarEnvelope(CConexaoNovaLima* c, string sDadosMsg, ushort iTipoRequest)
	{
		string text = string.Empty;
		switch (iTipoRequest)
		{
		case 0:
			text = "e:A24_RecepcionarLoteRps.Execute";
			break;
		case 1:
			text = "e:A24_ConsultarLoteRps.Execute";
			break;
		case 2:
			text = "e:A24_ConsultarNfsePorRps.Execute";
			break;
		case 3:
			break;
		case 4:
			text = "e:A24_CancelarNfse.Execute";
			break;
		case 5:
		case 6:
			break;
		case 7:
			text = "e:A24_SubstituirNfse.Execute";
			break;
		}
		sDadosMsg = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>" + sDadosMsg;
		return "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:e=\"http://www.e-nfs.com.br\"><soapenv:Header/><soapenv:Body><" + text + "><e:Nfsecabecmsg>" + WebUtility.HtmlEncode("<cabecalho xmlns=\"http://www.abrasf.org.br/nfse.xsd\" versao=\"201001\"> <versaoDados>2.04</versaoDados></cabecalho>") + "</e:Nfsecabecmsg><e:Nfsedadosmsg>" + WebUtility.HtmlEncode(sDadosMsg) + "</e:Nfsedadosmsg></" + text + "></soapenv:Body></soapenv:Envelope>";
	}

	/// <summary>
	/// The input must be well-formed XML or LoadXml throws. When an Outputxml node exists, its
	/// InnerText, already unescaped by the parser, replaces the message; otherwise the message is
	/// returned unchanged.
	/// </summary>
	internal static unsafe string NovaLima_ExtrairResposta(CConexaoNovaLima* c, string sMensagemXml)
	{
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.LoadXml(sMensagemXml);
		XmlNode xmlNode = jjc((CConexaoNFSeBase*)c, "Outputxml", xmlDocument, 0, "");
		if (xmlNode != null)
		{
			sMensagemXml = xmlNode.InnerText;
		}
		return sMensagemXml;
	}

	/// <summary>
	/// Same Id and version pair as the Brodowski lot, with the version from hfc.
	/// </summary>
	internal static unsafe void NovaLima_AtributosLote(CConexaoNovaLima* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("Id", $"Lote_{sNumLote}");
			eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// Wraps the message as request type 1 and posts it with a fixed action address picked by the
	/// environment code (2 selects the homologation host). The reply is unwrapped from Outputxml
	/// and then passed to jab.
	/// </summary>
	internal static unsafe string NovaLima_ConsultarLote(CConexaoNovaLima* c, string sURL, string sDadosMsg)
	{
		sDadosMsg = NovaLima_MontarEnvelope(c, sDadosMsg, 1);
		string text;
		if (MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
		{
			text = "https://enfs-hom.abaco.com.br/novalima/servlet/aa24_consultarloterps";
		}
		else
		{
			text = "https://www.e-nfs.com.br/e-nfs_novalima/servlet/aa24_consultarloterps";
		}
		string text2 = WebPostAction.Post(sURL, text, sDadosMsg, (CConexaoNFSeBase*)c, false, false, false);
		text2 = NovaLima_ExtrairResposta(c, text2);
		return jab(c, text2);
	}

	/// <summary>
	/// Same flow as NovaLima_ConsultarLote with request type 2 and the NFS-e by RPS action.
	/// </summary>
	internal static unsafe string NovaLima_ConsultarNfsePorRps(CConexaoNovaLima* c, string sURL, string sDadosMsg)
	{
		sDadosMsg = NovaLima_MontarEnvelope(c, sDadosMsg, 2);
		string text;
		if (MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
		{
			text = "https://enfs-hom.abaco.com.br/novalima/servlet/aa24_consultarnfseporrps";
		}
		else
		{
			text = "https://www.e-nfs.com.br/e-nfs_novalima/servlet/aa24_consultarnfseporrps";
		}
		string text2 = WebPostAction.Post(sURL, text, sDadosMsg, (CConexaoNFSeBase*)c, false, false, false);
		text2 = NovaLima_ExtrairResposta(c, text2);
		return jab(c, text2);
	}

	/// <summary>
	/// The message is posted as given, without a NovaLima_MontarEnvelope call here, to the
	/// cancellation action chosen by the environment code; the reply is then unwrapped and passed
	/// to jab like the other Nova Lima senders.
	/// </summary>
	internal static unsafe string NovaLima_CancelarNfse(CConexaoNovaLima* c, string sURL, string sDadosMsg)
	{
		string text;
		if (MestreNFSe_Ambiente((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2)
		{
			text = "https://enfs-hom.abaco.com.br/novalima/servlet/aa24_cancelarnfse";
		}
		else
		{
			text = "https://www.e-nfs.com.br/e-nfs_novalima/servlet/aa24_cancelarnfse";
		}
		sDadosMsg = WebPostAction.Post(sURL, text, sDadosMsg, (CConexaoNFSeBase*)c, false, false, false);
		string sMensagemXml = NovaLima_ExtrairResposta(c, sDadosMsg);
		return jab(c, sMensagemXml);
	}
}
#pragma warning restore 618
