/*
 * Static helpers of the partial Module1 class that carry NFS-e requests for several municipal
 * web-service connection types. Each takes a connection object, builds or deserializes a request,
 * calls a generated SOAP proxy set up by SetConfiguracoesIniciaisWS, and returns the reply as an
 * XML string. The gx* methods run a file-based batch flow. gxCriaArquivoControle turns an RPS file
 * into a CONTROL file of flag elements plus the RPS. gxProcessaArquivoControle reads those flags
 * to decide whether to send. gxEnviarLote or gxConsultarLote record the reply under Lote. Non-XML
 * replies are wrapped into XML by FormatarResposta.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ADODB;
using ATL;
using CDO;
using Microsoft.VisualBasic;

#pragma warning disable 458
#pragma warning disable 108

#region Global Module 'Module1'
internal partial class Module1
{
	/// <summary>
	/// Uses the homologation proxy when get_prefsHomologacao returns 2 and the production proxy
	/// otherwise. In each branch, sDadosMsg is deserialized into that branch's own generated
	/// CancelarNfseEnvio type, sent, and the response reserialized by CriarXMLResposta with root
	/// CancelarNfseResposta. The two proxy families sit in different namespaces, so they are
	/// distinct types and a request built for one cannot be passed to the other.
	/// </summary>
	internal static string FlyeNotaCancelarNfse(ref CConexaoBetha c, string sURL, string sDadosMsg)
	{
		selrovia.FlyeNota_CancelarNfse_Pro.CancelarNfseEnvio cancelarNfseEnvio;
		// The root name and the namespace returned by GetTagFischer must match the incoming XML's
		// root element, or XmlSerializer.Deserialize throws InvalidOperationException.
		var xmlRoot = new XmlRootAttribute("CancelarNfseEnvio") { Namespace = c.GetTagFischer() };
		if (c.get_prefsHomologacao() == 2)
		{
			var flyeNotaCancelarNfse = new selrovia.FlyeNota_CancelarNfse_Hom.CancelarNEV01Service();
			var cancelarNfseEnvioHom = new selrovia.FlyeNota_CancelarNfse_Hom.CancelarNfseEnvio();
			c.SetConfiguracoesIniciaisWS(flyeNotaCancelarNfse, sURL);
			selrovia.FlyeNota_CancelarNfse_Hom.CancelarNfseEnvioResponse cancelarNfseEnvioResponse;

			var reader = new StringReader(sDadosMsg);
			cancelarNfseEnvioHom = (selrovia.FlyeNota_CancelarNfse_Hom.CancelarNfseEnvio)new XmlSerializer(cancelarNfseEnvioHom.GetType(), xmlRoot).Deserialize(reader);
			cancelarNfseEnvioResponse = flyeNotaCancelarNfse.CancelarNfseEnvio(cancelarNfseEnvioHom);
			return c.CriarXMLResposta(cancelarNfseEnvioResponse, cancelarNfseEnvioResponse.GetType(), "CancelarNfseResposta");
		}
		else
		{
			var flyeNotaCancelarNfsePro = new selrovia.FlyeNota_CancelarNfse_Pro.CancelarNEV01Service();
			selrovia.FlyeNota_CancelarNfse_Pro.CancelarNfseEnvioResponse cancelarNfseEnvioResponsePro;
			cancelarNfseEnvio = new selrovia.FlyeNota_CancelarNfse_Pro.CancelarNfseEnvio();
			c.SetConfiguracoesIniciaisWS(flyeNotaCancelarNfsePro, sURL);

			var reader = new StringReader(sDadosMsg);
			cancelarNfseEnvio = (selrovia.FlyeNota_CancelarNfse_Pro.CancelarNfseEnvio)new XmlSerializer(cancelarNfseEnvio.GetType(), xmlRoot).Deserialize(reader);
			cancelarNfseEnvioResponsePro = flyeNotaCancelarNfsePro.CancelarNfseEnvio(cancelarNfseEnvio);
			return c.CriarXMLResposta(cancelarNfseEnvioResponsePro, cancelarNfseEnvioResponsePro.GetType(), "CancelarNfseResposta");
		}
	}

	/// <summary>
	/// Sends the batch XML unchanged to nfdEntrada, together with the user, the password and the
	/// phrase value (cast to int) from the connection. The reply string is returned as is;
	/// SerraFormatarRetornoEnvioLote can wrap it when it is not XML.
	/// </summary>
	internal static string SerraRecepcionarLoteRps(ref CConexaoSerra c, string sURL, string sDadosMsg)
	{
		selrovia.Serra_WSRecepcaoLoteRps.WSEntradaService service;
		string r = null;
		try
		{
			service = new selrovia.Serra_WSRecepcaoLoteRps.WSEntradaService();
			c.SetConfiguracoesIniciaisWS(service, sURL);
			r = service.nfdEntrada(c.get_NFDUsuario(), c.get_NFDSenha(), (int)c.get_NFDFrase(), sDadosMsg);
		}
		catch (Exception ex)
		{
			throw ex;
		}
		return r;
	}

	/// <summary>
	/// The upcast is needed because FormatarResposta takes CConexaoSmaraBase by ref, and a ref
	/// argument must have exactly the parameter's type. Type 0 selects the EnvioLote element names.
	/// </summary>
	internal static string SerraFormatarRetornoEnvioLote(ref CConexaoSerra c, string sDadosMsg)
	{
		CConexaoSmaraBase smara = c;
		return FormatarResposta(ref smara, sDadosMsg, 0);
	}

	/// <summary>
	/// Reads the issuer's municipal registration and the recibo element from sDadosMsg and queries
	/// nfdSaida with them. The recibo goes as its OuterXml, tags included, while the registration
	/// goes as plain text.
	/// </summary>
	internal static string SerraConsultarLoteRps(ref CConexaoSerra c, string sURL, string sDadosMsg)
	{
		string r = null;
		try
		{
			selrovia.Serra_WSConsultaLoteRps.WSSaidaService service;
			CConexaoSmaraBase smara = c;
			string inscMunicipalPrestador = ObterInscMunicipalRetConsultaLote(ref smara, sDadosMsg);
			service = new selrovia.Serra_WSConsultaLoteRps.WSSaidaService();
			c.SetConfiguracoesIniciaisWS(service, sURL);
			r = service.nfdSaida(c.get_NFDUsuario(), c.get_NFDSenha(), inscMunicipalPrestador, ObterReciboRetConsultaLote(ref smara, sDadosMsg));
			// Only replies containing the text NOTA_FISCAL get the URL lookup, which parses the
			// reply as XML. Any other reply, such as an error text, is returned unchanged for
			// SerraFormatarRetornoConsultaLote to wrap.
			if (r.Contains("NOTA_FISCAL"))
			{
				r = SerraConsultarURLNfse(ref c, r, inscMunicipalPrestador);
			}
		}
		catch (Exception ex)
		{
			throw ex;
		}
		return r;
	}

	/// <summary>
	/// Type 1 gives the ConsultaLote names, so a non-XML reply becomes
	/// DadosRetornoConsultaLote/nfd, or ListaErrosConsultaLote/nfderro when it contains Erro:.
	/// </summary>
	internal static string SerraFormatarRetornoConsultaLote(ref CConexaoSerra c, string sDadosMsg)
	{
		CConexaoSmaraBase smara = c;
		return FormatarResposta(ref smara, sDadosMsg, 1);
	}

	/// <summary>
	/// Cancellation goes through the same entry service as batch reception, via nfdEntradaCancelar,
	/// and passes no phrase argument.
	/// </summary>
	internal static string SerraCancelarNfse(ref CConexaoSerra c, string sURL, string sDadosMsg)
	{
		selrovia.Serra_WSRecepcaoLoteRps.WSEntradaService service;
		string r = null;
		try
		{
			service = new selrovia.Serra_WSRecepcaoLoteRps.WSEntradaService();
			c.SetConfiguracoesIniciaisWS(service, sURL);
			r = service.nfdEntradaCancelar(c.get_NFDUsuario(), c.get_NFDSenha(), sDadosMsg);
		}
		catch (Exception ex)
		{
			throw ex;
		}
		return r;
	}

	/// <summary>
	/// Type 4 gives the Cancelamento names, e.g. ListaErrosCancelamento for an error text.
	/// </summary>
	internal static string SerraFormatarRetornoCancelamento(ref CConexaoSerra c, string sDadosMsg)
	{
		CConexaoSmaraBase smara = c;
		return FormatarResposta(ref smara, sDadosMsg, 4);
	}

	/// <summary>
	/// The endpoint comes from fObterURL(407), not from a parameter. NumeroNota and CodigoSerie are
	/// read from the consultation reply and converted with Convert.ToInt32, which throws
	/// FormatException on non-numeric text. A non-empty answer is merged into the reply by
	/// ConcatenarXMLRetorno.
	/// </summary>
	internal static string SerraConsultarURLNfse(ref CConexaoSerra c, string sDadosMsg, string sInscricaoMunicipal)
	{
		string r = null;
		try
		{
			selrovia.Serra_WSConsultaURL.WSUtilService service;
			CConexaoSmaraBase smara = c;
			string URL = c.fObterURL(407);
			service = new selrovia.Serra_WSConsultaURL.WSUtilService();
			c.SetConfiguracoesIniciaisWS(service, URL);
			r = service.urlNfd((int)c.get_NFDFrase(), Convert.ToInt32(ObterNumNotaConsultaLoteRPS(ref smara, sDadosMsg)), Convert.ToInt32(ObterCodSerieNFS(ref smara, sDadosMsg)), sInscricaoMunicipal);
			if (!string.IsNullOrEmpty(r))
			{
				r = ConcatenarXMLRetorno(ref smara, sDadosMsg, r);
			}
			else
			{
				// A null reply and an empty reply are both treated as failure.
				throw new CNFSAUTOException("O WebService de cosulta de URL não retornou uma resposta plausível.", -2147467259);
			}
		}
		catch (Exception ex)
		{
			throw ex;
		}
		return r;
	}

	/// <summary>
	/// Imports the tcDescricaoRps node of the control document into a fresh document that starts
	/// with a UTF-8 declaration. It then removes that copy's Extensions node and returns the copy's
	/// InnerXml as the request body. Because the work is done on an imported copy, the control
	/// document itself keeps its Extensions element.
	/// </summary>
	internal static string gxObterXMLConsulta(ref CConexaoSigissBase c, XmlDocument docControle)
	{
		XmlDocument newDocXMLDadosRps;
		XmlNode xmlNodeExtensao;
		string r = null;
		try
		{
			XmlNode xmlNode = c.fObterNoXML("tcDescricaoRps", docControle, 0, "", true);
			newDocXMLDadosRps = new XmlDocument();
			newDocXMLDadosRps.AppendChild(newDocXMLDadosRps.CreateXmlDeclaration("1.0", "UTF-8", ""));
			newDocXMLDadosRps.AppendChild(newDocXMLDadosRps.ImportNode(xmlNode, true));
			xmlNodeExtensao = c.fObterNoXML("Extensions", newDocXMLDadosRps, 0, "");
			// The null check covers descriptions that have no Extensions element; without it,
			// ParentNode would be read from null.
			if (xmlNodeExtensao is not null)
			{
				xmlNodeExtensao.ParentNode.RemoveChild(xmlNodeExtensao);
			}

			r = newDocXMLDadosRps.InnerXml;
		}
		catch (Exception ex)
		{
			throw ex;
		}
		return r;
	}

	/// <summary>
	/// Derives the control path by replacing every RPS in the path with CONTROL, e.g.
	/// C:\lote\RPS_01.xml becomes C:\lote\CONTROL_01.xml; an RPS inside a folder name is replaced
	/// too. Otherwise it writes a skeleton LoteInfo with empty flag elements and a Lote/Rps holder,
	/// reloads it, imports the RPS root under Rps, saves, and deletes the RPS file. It returns 0 on
	/// both paths.
	/// </summary>
	internal static int gxCriaArquivoControle(ref CConexaoSigissBase c, string sArquivo)
	{
		XmlTextWriter textWriter;
		string sNomeArquivoControle;
		XmlNode xmlNodeTcRps;
		XmlDocument docControle = new();
		sNomeArquivoControle = sArquivo.Replace("RPS", "CONTROL");
		// An unchanged name means the control path equals the RPS path, so it is rejected before
		// any file is read or deleted.
		if (sNomeArquivoControle == sArquivo)
		{
			throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
		}
		// When a control file already exists, only the new RPS file is deleted, so its earlier
		// flags and data survive a rerun.
		if (File.Exists(sNomeArquivoControle))
		{
			File.Delete(sArquivo);
			return 0;
		}
		else
		{
			XmlDocument docXMLDescRPS = new();
			docXMLDescRPS.Load(sArquivo);
			// The writer must be flushed and closed before docControle.Load reads the same file
			// back.
			textWriter = new XmlTextWriter(sNomeArquivoControle, System.Text.Encoding.UTF8);
			textWriter.Formatting = Formatting.Indented;
			textWriter.WriteStartElement("LoteInfo");
			textWriter.WriteStartElement("ConseguiuEnviarLote");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("ConseguiuConsultarNFSe");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("GravouStatusFT");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("GravouProtocolo");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("TentouEnviarEmail");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("Lote");
			textWriter.WriteStartElement("Rps");
			textWriter.WriteEndElement();
			textWriter.WriteEndElement();
			textWriter.WriteEndElement();
			textWriter.Flush();
			textWriter.Close();
			docControle.Load(sNomeArquivoControle);
			xmlNodeTcRps = c.fObterNoXML("Rps", docControle, 0, "");
			// If Rps is not found, the RPS content is not stored, yet the source file is still
			// deleted below.
			if (xmlNodeTcRps is not null)
			{
				xmlNodeTcRps.AppendChild(docControle.ImportNode(docXMLDescRPS.DocumentElement, true));
			}

			docControle.Save(sNomeArquivoControle);
			File.Delete(sArquivo);
			return 0;
		}
	}

	/// <summary>
	/// Returns 1 at once when get_Criando is nonzero and SemPermissaoConsultarNFSe is true.
	/// Otherwise it checks DestroiArquivoTemporario, where nonzero gives 1. If ConseguiuEnviarLote
	/// is not 1, it sends the lote. When that flag is 1, it returns 0 if errors were recorded or
	/// the NFS-e was obtained, and 1 otherwise.
	/// </summary>
	internal static int gxProcessaArquivoControle(ref CConexaoSigissBase c, string sArquivo)
	{
		int result;
		// result only records whether get_Criando is nonzero, and is used just for the permission
		// check below.
		if (c.get_Criando() == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}

		if (result == 1 && SemPermissaoConsultarNFSe())
		{
			return 1;
		}

		XmlDocument docControle = new();
		// The file is loaded before the try, so a load failure skips the finally and
		// gxSalvaResumo.
		docControle.Load(sArquivo);
		try
		{
			if (c.DestroiArquivoTemporario(docControle) != 0)
			{
				return 1;
			}
			else if (c.fObterNoXML("ConseguiuEnviarLote", docControle, 0, "", true).InnerText == "1")
			{
				if (c.fObterNoXML("ListaErrosEnvioLote", docControle, 0, "") is not null)
				{
					return 0;
				}

				if (c.fObterNoXML("ConseguiuConsultarNFSe", docControle, 0, "", true).InnerText == "1")
				{
					return 0;
				}
			}
			else
			{
				return gxEnviarLote(ref c, sArquivo, docControle);
			}
		}
		finally
		{
			if (File.Exists(sArquivo))
			{
				// gxSalvaResumo runs after every outcome inside the try, including exceptions, but
				// only while the file still exists.
				gxSalvaResumo(docControle, sArquivo);
			}
		}

		// Reached when the lote was sent, no ListaErrosEnvioLote is recorded and
		// ConseguiuConsultarNFSe is not 1.
		return 1;
	}

	/// <summary>
	/// Sends the tcDescricaoRps copy through gxPerformWSRequest and stores the outcome under Lote.
	/// With both a note and Resultado present, Resultado 1 stores the note in DadosNFSe and sets
	/// ConseguiuConsultarNFSe to 1, and any other value appends an empty DadosLote and clears that
	/// flag. Otherwise ListaErrosEnvioLote is copied into DadosLote. Returns 0 on every path that
	/// does not throw.
	/// </summary>
	internal static int gxEnviarLote(ref CConexaoSigissBase c, string sArquivoControle, XmlDocument docControle)
	{
		XmlDocument docXmlRetorno;
		XmlNode xmlNodeRetNota, xmlNodeResultado;
		string sRetorno = null;
		string sXMLConsulta = gxObterXMLConsulta(ref c, docControle);
		sRetorno = c.gxPerformWSRequest(sXMLConsulta);
		if (string.IsNullOrEmpty(sRetorno))
		{
			throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", -2147467259);
		}

		// The flag is set before LoadXml, so a non-empty reply that is not XML throws with the
		// flag already 1 in the in-memory document, which the caller's finally still passes to
		// gxSalvaResumo.
		c.fObterNoXML("ConseguiuEnviarLote", docControle, 0, "", true).InnerText = "1";
		XmlNode eTagAPI = c.fObterNoXML("Lote", docControle, 0, "", true);
		var docXmlDadosLote = docControle.CreateElement("DadosLote");
		docXmlRetorno = new XmlDocument();
		docXmlRetorno.LoadXml(sRetorno);
		XmlNode xmlNodeErrosEnvioLote = c.fObterNoXML("ListaErrosEnvioLote", docXmlRetorno, 0, "");
		// For municipality code 4113700 the note is looked up under the prefixed name
		// xsd:tcRetornoNota; every other code uses RetornoNota.
		if (c.get_CodMunicipioIBGE() == 4113700u)
		{
			xmlNodeRetNota = c.fObterNoXML("xsd:tcRetornoNota", docXmlRetorno, 0, "");
		}
		else
		{
			xmlNodeRetNota = c.fObterNoXML("RetornoNota", docXmlRetorno, 0, "");
		}

		xmlNodeResultado = c.fObterNoXML("Resultado", docXmlRetorno, 0, "");
		if (xmlNodeRetNota is not null && xmlNodeResultado is not null)
		{
			if (xmlNodeResultado.InnerText == "1")
			{
				var docXmlDadosNfse = docControle.CreateElement("DadosNFSe");
				docXmlDadosNfse.AppendChild(docControle.ImportNode(xmlNodeRetNota, true));
				c.fObterNoXML("ConseguiuConsultarNFSe", docControle, 0, "", true).InnerText = "1";
				eTagAPI.AppendChild(docXmlDadosNfse);
				return 0;
			}
			else
			{
				c.fObterNoXML("ConseguiuConsultarNFSe", docControle, 0, "", true).InnerText = "";
				eTagAPI.AppendChild(docXmlDadosLote);
				return 0;
			}
		}
		else if (xmlNodeErrosEnvioLote is not null)
		{
			docXmlDadosLote.AppendChild(docControle.ImportNode(xmlNodeErrosEnvioLote, true));
			eTagAPI.AppendChild(docXmlDadosLote);
			return 0;
		}

		return 0;
	}


	/// <summary>
	/// Tests well-formedness by parsing: true when LoadXml succeeds, false on XmlException. A plain
	/// text such as Erro: nota inexistente therefore gives false. The U1 attribute marshals the
	/// bool as a single byte for interop callers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool RespostaEhXML(ref CConexaoSmaraBase c, string sResposta)
	{
		bool r;
		try
		{
			var xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(sResposta);
			return true;
		}
		catch (XmlException)
		{
			r = false;
		}

		return r;
	}

	internal static string ObterInscMunicipalRetConsultaLote(ref CConexaoSmaraBase c, string sDadosXML)
	{
		// Each of these helpers parses sDadosXML anew through ObterNoXML and reads one node from
		// it.
		return ObterNoXML(ref c, "inscricaomunicipalemissor", sDadosXML).InnerText;
	}

	internal static string ObterReciboRetConsultaLote(ref CConexaoSmaraBase c, string sDadosXML)
	{
		// OuterXml keeps the tags, so callers get the whole recibo element, e.g.
		// <recibo>...</recibo>, rather than its text.
		return ObterNoXML(ref c, "recibo", sDadosXML).OuterXml;
	}

	internal static string ObterNumNotaConsultaLoteRPS(ref CConexaoSmaraBase c, string sDadosXML)
	{
		return ObterNoXML(ref c, "NumeroNota", sDadosXML).InnerText;
	}

	internal static string ObterCodSerieNFS(ref CConexaoSmaraBase c, string sDadosXML)
	{
		return ObterNoXML(ref c, "CodigoSerie", sDadosXML).InnerText;
	}

	/// <summary>
	/// Parses the consultation reply, finds NOTA_FISCAL, and appends three new elements to it.
	/// URLConsulta gets the text of urlNfd from the URL service reply, CNPJEmissor gets the
	/// connection's CNPJ value, and CNPJCPFUsuarioWS gets the web-service user. Both inputs must be
	/// XML. The result is the whole reply with these additions.
	/// </summary>
	internal static string ConcatenarXMLRetorno(ref CConexaoSmaraBase c, string sDadosXML, string sDadosRetornoURLConsulta)
	{
		XmlDocument docXMLDadosNFS;
		XmlNode xmlNodeNfs;
		XmlDocument xmlRetorno;
		XmlElement eURLConsulta, eCNPJEMissor, eCNPJCPFUsuarioWS;
		var r = "";
		try
		{
			docXMLDadosNFS = new XmlDocument();
			docXMLDadosNFS.LoadXml(sDadosXML);
			xmlNodeNfs = c.fObterNoXML("NOTA_FISCAL", docXMLDadosNFS, 0, "", true);
			eURLConsulta = docXMLDadosNFS.CreateElement("URLConsulta");
			eCNPJEMissor = docXMLDadosNFS.CreateElement("CNPJEmissor");
			eCNPJCPFUsuarioWS = docXMLDadosNFS.CreateElement("CNPJCPFUsuarioWS");
			// new string(...) turns the value returned by get_PrefCNPJ into text.
			eCNPJEMissor.InnerText = new string(c.get_PrefCNPJ());
			eCNPJCPFUsuarioWS.InnerText = c.get_NFDUsuario();
			xmlRetorno = new XmlDocument();
			xmlRetorno.LoadXml(sDadosRetornoURLConsulta);
			XmlNode xmlNodeRetorno = c.fObterNoXML("urlNfd", xmlRetorno, 0, "", true);
			eURLConsulta.InnerText = xmlNodeRetorno.InnerText;
			xmlNodeNfs.AppendChild(eURLConsulta);
			xmlNodeNfs.AppendChild(eCNPJEMissor);
			xmlNodeNfs.AppendChild(eCNPJCPFUsuarioWS);
			r = docXMLDadosNFS.OuterXml;
		}
		catch (Exception ex)
		{
			throw ex;
		}

		return r;
	}

	/// <summary>
	/// Maps iTipoServico 0, 1 and 4 to EnvioLote, ConsultaLote and Cancelamento. Any other value
	/// leaves the name empty, and the input is then returned unchanged, as is any input that parses
	/// as XML. Non-XML text containing Erro: (case-sensitive) becomes
	/// ListaErros&lt;name&gt;/nfderro, and other text becomes DadosRetorno&lt;name&gt;/nfd.
	/// Example: type 4 with Erro: nota inexistente gives
	/// &lt;ListaErrosCancelamento&gt;&lt;nfderro&gt;Erro: nota
	/// inexistente&lt;/nfderro&gt;&lt;/ListaErrosCancelamento&gt;.
	/// </summary>
	internal static string FormatarResposta(ref CConexaoSmaraBase c, string sRetorno, ushort iTipoServico)
	{
		var sServico = "";
		switch (iTipoServico)
		{
			case 0:
				{
					sServico = "EnvioLote";
					break;
				}

			case 1:
				{
					sServico = "ConsultaLote";
					break;
				}

			case 4:
				{
					sServico = "Cancelamento";
					break;
				}
		}

		if (!string.IsNullOrEmpty(sServico) && !RespostaEhXML(ref c, sRetorno))
		{
			XmlDocument xmlDocRetorno, xmlDocErr;
			XmlElement xmlElementPai, xmlElementFilho;
			if (sRetorno.Contains("Erro:"))
			{
				xmlDocErr = new XmlDocument();
				XmlElement xmlElementPaiErr;
				xmlElementPaiErr = xmlDocErr.CreateElement("ListaErros" + sServico);
				XmlElement xmlElementFilhoErr;
				xmlElementFilhoErr = xmlDocErr.CreateElement("nfderro");
				// InnerText escapes markup characters, so a reply containing < or & still yields
				// well-formed XML.
				xmlElementFilhoErr.InnerText = sRetorno;
				xmlElementPaiErr.AppendChild(xmlDocErr.ImportNode(xmlElementFilhoErr, true));
				xmlDocErr.AppendChild(xmlElementPaiErr);
				return xmlDocErr.InnerXml;
			}
			else
			{
				xmlDocRetorno = new XmlDocument();
				xmlElementPai = xmlDocRetorno.CreateElement("DadosRetorno" + sServico);
				xmlElementFilho = xmlDocRetorno.CreateElement("nfd");
				xmlElementFilho.InnerText = sRetorno;
				xmlElementPai.AppendChild(xmlDocRetorno.ImportNode(xmlElementFilho, true));
				xmlDocRetorno.AppendChild(xmlElementPai);
				return xmlDocRetorno.InnerXml;
			}
		}
		else
			return sRetorno;
	}

	/// <summary>
	/// Builds &lt;ConsultaLote&gt; with copies of the recibo and inscricaomunicipalemissor elements
	/// from the control document, in that order, and returns its OuterXml with no XML declaration.
	/// </summary>
	internal static string gxObterXMLConsultarLote(ref CConexaoSmaraBase c, XmlDocument docControle)
	{
		XmlDocument newDocXMLDadosLote;
		XmlElement eConsultaLote;
		string r = null;
		try
		{
			XmlNode xmlNodeProtocolo = c.fObterNoXML("recibo", docControle, 0, "", true);
			var xmlNodeInscMunicipalEmitente = c.fObterNoXML("inscricaomunicipalemissor", docControle, 0, "", true);
			newDocXMLDadosLote = new XmlDocument();
			eConsultaLote = newDocXMLDadosLote.CreateElement("ConsultaLote");
			eConsultaLote.AppendChild(newDocXMLDadosLote.ImportNode(xmlNodeProtocolo, true));
			eConsultaLote.AppendChild(newDocXMLDadosLote.ImportNode(xmlNodeInscMunicipalEmitente, true));
			newDocXMLDadosLote.AppendChild(eConsultaLote);
			r = newDocXMLDadosLote.OuterXml;
		}
		catch (Exception ex)
		{
			throw ex;
		}

		return r;
	}

	/// <summary>
	/// Same control-file creation as the CConexaoSigissBase overload; the only difference is the
	/// connection type whose fObterNoXML locates Rps.
	/// </summary>
	internal static int gxCriaArquivoControle(ref CConexaoSmaraBase c, string sArquivo)
	{
		XmlTextWriter textWriter;
		string sNomeArquivoControle;
		XmlNode xmlNodeTcRps;
		XmlDocument docControle = new();
		sNomeArquivoControle = sArquivo.Replace("RPS", "CONTROL");
		if (sNomeArquivoControle == sArquivo)
		{
			throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
		}
		if (File.Exists(sNomeArquivoControle))
		{
			File.Delete(sArquivo);
			return 0;
		}
		else
		{
			XmlDocument docXMLDescRPS = new();
			docXMLDescRPS.Load(sArquivo);
			textWriter = new XmlTextWriter(sNomeArquivoControle, System.Text.Encoding.UTF8);
			textWriter.Formatting = Formatting.Indented;
			textWriter.WriteStartElement("LoteInfo");
			textWriter.WriteStartElement("ConseguiuEnviarLote");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("ConseguiuConsultarNFSe");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("GravouStatusFT");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("GravouProtocolo");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("TentouEnviarEmail");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("Lote");
			textWriter.WriteStartElement("Rps");
			textWriter.WriteEndElement();
			textWriter.WriteEndElement();
			textWriter.WriteEndElement();
			textWriter.Flush();
			textWriter.Close();
			docControle.Load(sNomeArquivoControle);
			xmlNodeTcRps = c.fObterNoXML("Rps", docControle, 0, "");
			if (xmlNodeTcRps is not null)
			{
				xmlNodeTcRps.AppendChild(docControle.ImportNode(docXMLDescRPS.DocumentElement, true));
			}

			docControle.Save(sNomeArquivoControle);
			File.Delete(sArquivo);
			return 0;
		}
	}

	/// <summary>
	/// Gets the request from the connection's gxObterXMLEnviarLote, which takes the control
	/// document, and sends it. ConseguiuEnviarLote is marked 1 before the reply is parsed. A recibo
	/// in the reply is stored under Lote/DadosLote with ConseguiuConsultarNFSe cleared, where
	/// gxObterXMLConsultarLote later reads it. Otherwise ListaErrosEnvioLote is stored there, and a
	/// reply with neither stores nothing. Returns 0 unless it throws.
	/// </summary>
	internal static int gxEnviarLote(ref CConexaoSmaraBase c, string sArquivoControle, XmlDocument docControle)
	{
		XmlElement eDadosLote;
		XmlDocument docXmlRetornoEnviaLote;
		XmlNode xmlNodeProtocolo, xmlNodeErrosEnvioLote, eTagLote;
		string sRetorno = null;
		string sXMLDados = c.gxObterXMLEnviarLote(docControle);
		sRetorno = c.gxPerformWSRequest(sXMLDados);
		if (string.IsNullOrEmpty(sRetorno))
		{
			throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", -2147467259);
		}

		c.fObterNoXML("ConseguiuEnviarLote", docControle, 0, "", true).InnerText = "1";
		eTagLote = c.fObterNoXML("Lote", docControle, 0, "", true);
		eDadosLote = docControle.CreateElement("DadosLote");
		docXmlRetornoEnviaLote = new XmlDocument();
		docXmlRetornoEnviaLote.LoadXml(sRetorno);
		xmlNodeErrosEnvioLote = c.fObterNoXML("ListaErrosEnvioLote", docXmlRetornoEnviaLote, 0, "");
		xmlNodeProtocolo = c.fObterNoXML("recibo", docXmlRetornoEnviaLote, 0, "");
		// The recibo is checked first, so a reply carrying both a recibo and errors is stored as
		// accepted.
		if (xmlNodeProtocolo is not null)
		{
			eDadosLote.AppendChild(docControle.ImportNode(xmlNodeProtocolo, true));
			c.fObterNoXML("ConseguiuConsultarNFSe", docControle, 0, "", true).InnerText = "";
			eTagLote.AppendChild(eDadosLote);
		}
		else if (xmlNodeErrosEnvioLote is not null)
		{
			eDadosLote.AppendChild(docControle.ImportNode(xmlNodeErrosEnvioLote, true));
			eTagLote.AppendChild(eDadosLote);
		}

		return 0;
	}

	/// <summary>
	/// Builds the query from the control document and sends it with gxPerformWSRequestConsulta. An
	/// empty reply clears ConseguiuConsultarNFSe and returns 1, or throws when
	/// VerificaTentativasConsulta returns 0. A tbnfd element goes under Lote/DadosNFSe and 0 is
	/// returned. ListaErrosConsultaLote is stored under a wrapper of the same name, the flag
	/// cleared, and 1 returned or the same exception thrown. A reply with neither leaves the flag
	/// at 1 and returns 0.
	/// </summary>
	internal static int gxConsultarLote(ref CConexaoSmaraBase c, string sArquivoControle, XmlDocument docControle)
	{
		XmlElement eListaErrosConsultaLote, eDadosNFSe;
		XmlDocument docXmlRetornoConsLote;
		// Fetched up front so the empty-reply path and the error path can both reset it.
		XmlNode xmlNodeConsLote = c.fObterNoXML("ConseguiuConsultarNFSe", docControle, 0, "", true);
		string sRetorno = null;
		string sXMLDadosEnvio = gxObterXMLConsultarLote(ref c, docControle);
		sRetorno = c.gxPerformWSRequestConsulta(sXMLDadosEnvio);
		if (string.IsNullOrEmpty(sRetorno))
		{
			xmlNodeConsLote.InnerText = "";
			if (c.VerificaTentativasConsulta(docControle) == 0)
			{
				throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", 0);
			}

			return 1;
		}

		docXmlRetornoConsLote = new XmlDocument();
		docXmlRetornoConsLote.LoadXml(sRetorno);
		// Set to 1 as soon as the reply parses, then cleared again only on the error path.
		xmlNodeConsLote.InnerText = "1";
		XmlNode eTagLote = c.fObterNoXML("Lote", docControle, 0, "", true);
		XmlNode xmlNodeDadosNFSe = c.fObterNoXML("tbnfd", docXmlRetornoConsLote, 0, "");
		XmlNode xmlListaErrosConsultaLote = c.fObterNoXML("ListaErrosConsultaLote", docXmlRetornoConsLote, 0, "");
		if (xmlNodeDadosNFSe is not null)
		{
			eDadosNFSe = docControle.CreateElement("DadosNFSe");
			eDadosNFSe.AppendChild(docControle.ImportNode(xmlNodeDadosNFSe, true));
			eTagLote.AppendChild(eDadosNFSe);
			return 0;
		}
		else if (xmlListaErrosConsultaLote is not null)
		{
			eListaErrosConsultaLote = docControle.CreateElement("ListaErrosConsultaLote");
			eListaErrosConsultaLote.AppendChild(docControle.ImportNode(xmlListaErrosConsultaLote, true));
			eTagLote.AppendChild(eListaErrosConsultaLote);
			xmlNodeConsLote.InnerText = "";
			if (c.VerificaTentativasConsulta(docControle) == 0)
			{
				throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", 0);
			}

			return 1;
		}

		return 0;
	}

	/// <summary>
	/// Parses sXML into a new document on every call and returns the node that the connection's
	/// fObterNoXML finds. The node belongs to that temporary document, so it has to be imported
	/// before being appended to another one.
	/// </summary>
	internal static XmlNode ObterNoXML(ref CConexaoSmaraBase c, string sNomeNode, string sXML)
	{
		XmlDocument newDocXML;
		XmlNode r = null;
		try
		{
			newDocXML = new XmlDocument();
			newDocXML.LoadXml(sXML);
			r = c.fObterNoXML(sNomeNode, newDocXML, 0, "", true);
		}
		catch (Exception ex)
		{
			throw ex;
		}

		return r;
	}

	internal static int gxObterStatusNFSe(ref CConexaoSmaraBase c, string sArquivo, ref tagREG_STATUS_NFSE_NFPS RegNFSeStatus)
	{
		return 0;
	}

	/// <summary>
	/// Extracts a value by text search rather than JSON parsing. It looks for tag":" first and,
	/// failing that, tag": for values without quotes. IndexOf matches a suffix too, so asking for
	/// nome also hits a key xnome. Example: {"a":1,"nome":"Ana"} with tag nome gives Ana. When
	/// nothing matches, the empty string is returned.
	/// </summary>
	internal static string ObterValorTagJson(ref CConexaoSoftPlanBase c, string sTagJson, string sJson)
	{
		var r = string.Empty;
		bool okAspas = false;
		string sValue = string.Format("{0}\":\"", sTagJson); // "tagJson":"
		int ini = sJson.IndexOf(sValue); // Posição inicial do valor.
		int fim;
		if (ini == -1) // Se não achou o valor, talvez a string não termina com aspas.
		{
			// Busca o valor novamente, porem sem a aspas final.
			okAspas = true;
			sValue = sValue.Remove(sValue.Length - 1);
			ini = sJson.IndexOf(sValue);
		}

		if (ini > 0)
		{
			ini = sValue.Length + ini; // "tagJson": + posição inicial
			// For an unquoted value the end is the next quote anywhere after it, or the closing
			// brace when no quote follows, and one is subtracted from a quote position to drop the
			// preceding delimiter. With ,"n":12,"m" that gives "12" only if
			// exactly one character sits between the value and the next quote.
			fim = sJson.IndexOf("\"", ini); // Posição final do valor 
			if (okAspas) // Se o valor não está entre aspas.
				fim = fim == -1 ? sJson.IndexOf("}", ini) : fim - 1;
			r = sJson.Substring(ini, fim - ini); // Substring com valor desejado.
		}

		return r;
	}

	/// <summary>
	/// Same control-file creation as the other two overloads, here for CConexaoSoftPlanBase.
	/// </summary>
	internal static int gxCriaArquivoControle(ref CConexaoSoftPlanBase c, string sArquivo)
	{
		XmlTextWriter textWriter;
		string sNomeArquivoControle;
		XmlNode xmlNodeTcRps;
		XmlDocument docControle = new();
		sNomeArquivoControle = sArquivo.Replace("RPS", "CONTROL");
		if (sNomeArquivoControle == sArquivo)
		{
			throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
		}
		if (File.Exists(sNomeArquivoControle))
		{
			File.Delete(sArquivo);
			return 0;
		}
		else
		{
			XmlDocument docXMLDescRPS = new();
			docXMLDescRPS.Load(sArquivo);
			textWriter = new XmlTextWriter(sNomeArquivoControle, System.Text.Encoding.UTF8);
			textWriter.Formatting = Formatting.Indented;
			textWriter.WriteStartElement("LoteInfo");
			textWriter.WriteStartElement("ConseguiuEnviarLote");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("ConseguiuConsultarNFSe");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("GravouStatusFT");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("GravouProtocolo");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("TentouEnviarEmail");
			textWriter.WriteEndElement();
			textWriter.WriteStartElement("Lote");
			textWriter.WriteStartElement("Rps");
			textWriter.WriteEndElement();
			textWriter.WriteEndElement();
			textWriter.WriteEndElement();
			textWriter.Flush();
			textWriter.Close();
			docControle.Load(sNomeArquivoControle);
			xmlNodeTcRps = c.fObterNoXML("Rps", docControle, 0, "");
			if (xmlNodeTcRps is not null)
			{
				xmlNodeTcRps.AppendChild(docControle.ImportNode(docXMLDescRPS.DocumentElement, true));
			}

			docControle.Save(sNomeArquivoControle);
			File.Delete(sArquivo);
			return 0;
		}
	}

	/// <summary>
	/// Same entry checks as the CConexaoSigissBase overload, including the load before the try.
	/// Once ConseguiuEnviarLote is 1, however, it returns 0 with no consultation step. A lote not
	/// yet sent goes to gxEnviarLote.
	/// </summary>
	internal static int gxProcessaArquivoControle(ref CConexaoSoftPlanBase c, string sArquivo)
	{
		int result;
		XmlDocument docControle = new();
		if (c.get_Criando() == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}

		if (result == 1 && SemPermissaoConsultarNFSe())
		{
			return 1;
		}

		docControle.Load(sArquivo);
		try
		{
			if (c.DestroiArquivoTemporario(docControle) != 0)
				return 1;
			if (c.fObterNoXML("ConseguiuEnviarLote", docControle, 0, "", true).InnerText == "1")
			{
				if (c.fObterNoXML("ListaErrosEnvioLote", docControle, 0, "") is null)
				{
					return 0;
				}

				return 0;
			}
			else
				return gxEnviarLote(ref c, sArquivo, docControle);
		}
		finally
		{
			if (File.Exists(sArquivo))
			{
				gxSalvaResumo(docControle, sArquivo);
			}
		}
	}

	/// <summary>
	/// Gets the request from gxObterXMLEnviarLote using the control file path, not the document,
	/// sends it, and sets ConseguiuEnviarLote to 1 before parsing. When xmlNfpse is present without
	/// message, statusNFPSe 0 stores the verification code, processing date, status and numeroSerie
	/// in Lote/DadosNFSe. Other status values store only the date and the status in DadosLote. Any
	/// message goes into ListaErrosEnvioLote, and with neither element that wrapper is still
	/// appended, empty. Returns 0 unless it throws.
	/// </summary>
	internal static int gxEnviarLote(ref CConexaoSoftPlanBase c, string sArquivoControle, XmlDocument docControle)
	{
		XmlElement eDadosLote, eNFSe, eListaErrosEnvioLote;
		XmlDocument docXmlRetorno;
		string sRetorno = null;
		XmlNode xmlNodeProtocolo;
		XmlNode xmlNodeMensagem, xmlNodeStatusNfseNfps, eTagLote;
		string sXMLEnvio = c.gxObterXMLEnviarLote(sArquivoControle);
		sRetorno = c.gxPerformWSRequest(sXMLEnvio);
		if (string.IsNullOrEmpty(sRetorno))
		{
			throw new CNFSAUTOException("O Web Service não retornou uma resposta plausível.", -2147467259);
		}

		c.fObterNoXML("ConseguiuEnviarLote", docControle, 0, "", true).InnerText = "1";
		docXmlRetorno = new XmlDocument();
		docXmlRetorno.LoadXml(sRetorno);
		eTagLote = c.fObterNoXML("Lote", docControle, 0, "", true);
		eDadosLote = docControle.CreateElement("DadosLote");
		eNFSe = docControle.CreateElement("DadosNFSe");
		eListaErrosEnvioLote = docControle.CreateElement("ListaErrosEnvioLote");
		xmlNodeProtocolo = c.fObterNoXML("xmlNfpse", docXmlRetorno, 0, "");
		xmlNodeMensagem = c.fObterNoXML("message", docXmlRetorno, 0, "");
		xmlNodeStatusNfseNfps = c.fObterNoXML("statusNFPSe", docXmlRetorno, 0, "");
		if (xmlNodeProtocolo is not null)
		{
			if (xmlNodeMensagem is null)
			{
				XmlNode xmlNodeDtProcessamento = c.fObterNoXML("dataProcessamento", docXmlRetorno, 0, "", true);
				XmlNode xmlNodeNumeroNota = c.fObterNoXML("numeroSerie", docXmlRetorno, 0, "", true);
				// statusNFPSe is read without a null check, so it must be present whenever
				// xmlNfpse is present and message is absent.
				if (xmlNodeStatusNfseNfps.InnerText == "0")
				{
					XmlNode xmlNodeCodigoValidacao = c.fObterNoXML("codigoVerificacao", docXmlRetorno, 0, "", true);
					eNFSe.AppendChild(docControle.ImportNode(xmlNodeCodigoValidacao, true));
					eNFSe.AppendChild(docControle.ImportNode(xmlNodeDtProcessamento, true));
					eNFSe.AppendChild(docControle.ImportNode(xmlNodeStatusNfseNfps, true));
					eNFSe.AppendChild(docControle.ImportNode(xmlNodeNumeroNota, true));
					eTagLote.AppendChild(eNFSe);
				}
				else
				{
					eDadosLote.AppendChild(docControle.ImportNode(xmlNodeDtProcessamento, true));
					eDadosLote.AppendChild(docControle.ImportNode(xmlNodeStatusNfseNfps, true));
					eTagLote.AppendChild(eDadosLote);
				}
			}
			else
			{
				eListaErrosEnvioLote.AppendChild(docControle.ImportNode(xmlNodeMensagem, true));
				eTagLote.AppendChild(eListaErrosEnvioLote);
			}
		}
		else
		{
			if (xmlNodeMensagem is not null)
			{
				eListaErrosEnvioLote.AppendChild(docControle.ImportNode(xmlNodeMensagem, true));
			}

			eTagLote.AppendChild(eListaErrosEnvioLote);
		}

		return 0;
	}

	/// <summary>
	/// Homologation setting 2 is refused with CNFSAUTOException, whose message says no homologation
	/// environment exists. Any other value returns a new production LoteRpsService, typed as the
	/// common SOAP client base.
	/// </summary>
	internal static System.Web.Services.Protocols.SoapHttpClientProtocol ObterServicoLoteRps(ref CConexaoSorocaba c)
	{
		if (c.get_prefsHomologacao() == 2)
		{
			throw new CNFSAUTOException("Não existe ambiente de homologação para esta Prefeitura.");
		}
		else
		{
			return new selrovia.Sorocaba_Pro.LoteRpsService();
		}
	}

	/// <summary>
	/// Wraps sDadosMsg in a SOAP envelope whose body element is named by iTipoRequest: 0
	/// RecepcionarLoteRps, 1 ConsultarLoteRps, 2 ConsultarNfsePorRps, 4 CancelarNfse. Before
	/// wrapping, the matching root drops its own default namespace declaration, in either of the
	/// two handled forms, so it inherits the wrapper's nfse.xsd namespace. For cancellation, every
	/// such declaration is removed, inner elements included.
	/// </summary>
	internal static string MontarEnvelopeSoap(ref CConexaoTinusIpojuca c, string sDadosMsg, ushort iTipoRequest)
	{
		var action = string.Empty;
		switch (iTipoRequest)
		{
			case 0:
				{
					action = "RecepcionarLoteRps";
					sDadosMsg = sDadosMsg.Replace("<EnviarLoteRpsEnvio xmlns=\"http://www.tinus.com.br\">", "<EnviarLoteRpsEnvio>");
					sDadosMsg = sDadosMsg.Replace("<EnviarLoteRpsEnvio xmlns=\"http://www2.tinus.com.br\">", "<EnviarLoteRpsEnvio>");
					break;
				}

			case 1:
				{
					action = "ConsultarLoteRps";
					sDadosMsg = sDadosMsg.Replace("<ConsultarLoteRpsEnvio xmlns=\"http://www.tinus.com.br\">", "<ConsultarLoteRpsEnvio>");
					sDadosMsg = sDadosMsg.Replace("<ConsultarLoteRpsEnvio xmlns=\"http://www2.tinus.com.br\">", "<ConsultarLoteRpsEnvio>");
					break;
				}

			case 2:
				{
					action = "ConsultarNfsePorRps";
					sDadosMsg = sDadosMsg.Replace("<ConsultarNfseRpsEnvio xmlns=\"http://www.tinus.com.br\">", "<ConsultarNfseRpsEnvio>");
					sDadosMsg = sDadosMsg.Replace("<ConsultarNfseRpsEnvio xmlns=\"http://www2.tinus.com.br\">", "<ConsultarNfseRpsEnvio>");
					break;
				}

			case 3:
				{
					break;
				}

			case 4:
				{
					action = "CancelarNfse";
					sDadosMsg = sDadosMsg.Replace("<CancelarNfseEnvio xmlns=\"http://www.tinus.com.br\">", "<CancelarNfseEnvio>");
					sDadosMsg = sDadosMsg.Replace("<CancelarNfseEnvio xmlns=\"http://www2.tinus.com.br\">", "<CancelarNfseEnvio>");
					sDadosMsg = sDadosMsg.Replace("xmlns=\"http://www.tinus.com.br\"", "");
					sDadosMsg = sDadosMsg.Replace("xmlns=\"http://www2.tinus.com.br\"", "");
					break;
				}
		}

		// Only this exact declaration text is removed, since a declaration cannot sit inside the
		// SOAP body; one written with other quoting or encoding text stays in place.
		sDadosMsg = sDadosMsg.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
		// In the format string, {0} names both the opening and closing body tags, {1} is the
		// message and {2} is the namespace attribute.
		return string.Format("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body><{0} {2}>{1}</{0}></soap:Body></soap:Envelope>", action, sDadosMsg, "xmlns=\"http://www.abrasf.org.br/nfse.xsd\"");
	}
}
#endregion
