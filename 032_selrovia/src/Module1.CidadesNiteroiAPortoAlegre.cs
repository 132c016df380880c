/*
 * Sends, consults and cancels NFS-e and RPS batches against several municipal SOAP services,
 * adapts the XML each service expects, and also holds a random-number generator that works on raw
 * memory. For most connections, the byte that nfo reads at offset 1392 of the connection chooses
 * the service: when it equals 2 the _Hom proxy is used, otherwise the _Pro proxy. jiz receives
 * that proxy and the URL before the call, and a header string from isn or irm is sent with the
 * data. Ponta Grossa splits each operation in two: a preparer (jlx, jlz, jmb, jmd) rewrites the
 * outgoing XML, and a sender (jly, jma, jmc, jme) wraps it in a SOAP envelope, posts it and, for
 * consults and cancellation, normalizes the reply. The generator keeps a 1248-word buffer that jjn
 * refills half at a time. jjl draws unbiased values below a bound from it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Web.Services.Protocols;
using System.Xml;

internal partial class Module1
{
	/// <summary>
	/// Native call on the block at offset 1392 of a connection. Every environment check in this
	/// file compares its result to 2 to choose the homologation proxy.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte nfo(CWKDadosDF_MestreNFSe* p0);

	/// <summary>
	/// Returns a pointer to a null-terminated byte string. jlw turns it into a managed string
	/// through new string(sbyte*).
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* ngg(ATL.cg* p0);

	/// <summary>
	/// Native routine that jjs forwards to.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void nkh(TWKBaseParaDados* p0);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* ngg(ATL.cg* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern CWKDadosDF_NFeTicketEmissao* org(CWKDadosDF_NFeTicketEmissao* p0, long* p1);

	/// <summary>
	/// Returns a value in [0, _Index) with no modulo bias. _Index must not be zero, since it is
	/// used as a divisor. Offset 0 of c holds the engine pointer passed to jjn, offset 4 holds the
	/// bits per sample, and offset 8 holds the largest sample value; jjm sets these fields. With
	/// _Index == 1 both loops are skipped and the result is 0.
	/// </summary>
	internal unsafe static uint jjl(std.ec* c, uint _Index)
	{
		uint value;
		uint range;
		do
		{
			value = 0u;
			range = 0u;
			// Samples are gathered until the combined range covers _Index - 1. With the 32-bit
			// settings from jjm, one sample is enough, because range becomes 0xFFFFFFFF.
			if (0u < _Index - 1u)
			{
				do
				{
					// The shift is split into (bits - 1) and then 1 so that a 32-bit shift does
					// not wrap to a shift by 0. With 32 bits, this clears value, and the new
					// sample then fills it.
					value = ((uint)(value << (int)(*(int*)((byte*)c + 4) - 1)) << 1);
					uint sample;
					do
					{
						sample = jjn((std.eb*)(*(int*)c));
					}
					while (sample > (uint)(*(int*)((byte*)c + 8)));
					value |= sample;
					range = ((uint)(range << (int)(*(int*)((byte*)c + 4) - 1)) << 1) | (uint)(*(int*)((byte*)c + 8));
				}
				while (range < _Index - 1u);
			}
		}
		while (value / _Index >= range / _Index && range % _Index != _Index - 1u);
		return value % _Index;
	}

	/// <summary>
	/// Prepares the sampler state read by jjl: the engine pointer, 32 bits per sample, and all bits
	/// set (-1) as the largest accepted sample.
	/// </summary>
	internal unsafe static std.ec* jjm(std.ec* c, std.dx* _Func)
	{
		*(int*)c = (int)_Func;
		*(int*)((byte*)c + 4) = 32;
		*(int*)((byte*)c + 8) = -1;
		return c;
	}

	/// <summary>
	/// Returns the next 32-bit output. Offset 0 holds the read index, the 1248 words from offset 4
	/// hold the state, and the word at offset 4996 is the mask used in the first mixing step. At
	/// index 624, jjo fills words 624 to 1247 from words 0 to 623. At 1248 or above, jjp refills
	/// words 0 to 623 and resets the index to 0. Reads then continue through the half that was just
	/// written.
	/// </summary>
	internal unsafe static uint jjn(std.eb* c)
	{
		uint index = (uint)(*(int*)c);
		if (index == 624)
		{
			jjo(c);
		}
		else if (index >= 1248)
		{
			jjp(c);
		}
		uint position = (uint)(*(int*)c);
		// Each output is read from the word at the current index, and the index then advances by
		// one.
		uint value = (uint)(*(int*)((byte*)c + 4 + position * 4u));
		*(int*)c = (int)(position + 1);
		// Mixes the raw word with fixed shifts, masks and XORs before returning it. The stored
		// state itself is not changed.
		value ^= ((uint)(*(int*)((byte*)c + 4996)) & (value >> 11));
		value ^= ((value << 7) & 0x9D2C5680u);
		value ^= ((value << 15) & 0xEFC60000u);
		return value ^ (value >> 18);
	}

	/// <summary>
	/// Writes words 624 to 1247 from words 0 to 623 and leaves the index at 624. For each k, word
	/// k+624 is built from the top bit of word k and the low 31 bits of word k+1, shifted right
	/// once. A fixed constant is XORed in when that combined value is odd, and word k+397 is XORed
	/// in as well. Once k reaches 227, word k+397 is itself a word written earlier in this loop.
	/// </summary>
	internal unsafe static void jjo(std.eb* c)
	{
		std.eb* ptr = (std.eb*)((byte*)c + 8);
		uint count = 624u;
		do
		{
			// Takes the top bit from the earlier word (ptr - 4) and the low 31 bits from the later
			// word (ptr).
			uint bits = ((uint)((*(int*)((byte*)ptr - 4) ^ *(int*)ptr) & int.MaxValue) ^ (uint)(*(int*)((byte*)ptr - 4)));
			int twist = (((bits & 1) != 0) ? (-1727483681) : 0);
			uint mask = (uint)twist;
			*(int*)((byte*)ptr + 2492) = *(int*)((byte*)ptr + 1584) ^ (int)(bits >> 1) ^ (int)mask;
			ptr = (std.eb*)((byte*)ptr + 4);
			count--;
		}
		while (count > 0);
	}

	/// <summary>
	/// Does the reverse of jjo: it rebuilds words 0 to 623 from words 624 to 1247 and then sets the
	/// read index to 0. The work is split into three steps because of where the word 397 positions
	/// ahead lies.
	/// </summary>
	internal unsafe static void jjp(std.eb* c)
	{
		// First step: 227 passes, starting at word 624. Each writes word 0 to 226 and reads the
		// word 397 positions ahead, which is word 1021 to 1247.
		std.eb* ptr = (std.eb*)((byte*)c + 2500);
		uint count = 227u;
		while (true)
		{
			std.eb* next = (std.eb*)((byte*)ptr + 4);
			uint bits = (uint)((*(int*)next ^ *(int*)ptr) & int.MaxValue) ^ (uint)(*(int*)ptr);
			int twist = ((!((bits & 1) == 0)) ? (-1727483681) : 0);
			uint mask = (uint)twist;
			*(int*)((byte*)ptr - 2496) = *(int*)((byte*)ptr + 1588) ^ (int)(bits >> 1) ^ (int)mask;
			ptr = next;
			count--;
			if (count <= 0)
			{
				break;
			}
		}
		// Second step: 396 passes, starting at word 851. These write words 227 to 622 and read
		// words 0 to 395, which were just rebuilt.
		std.eb* ptr2 = (std.eb*)((byte*)c + 3408);
		uint count2 = 396u;
		do
		{
			std.eb* next2 = (std.eb*)((byte*)ptr2 + 4);
			uint bits2 = ((uint)((*(int*)next2 ^ *(int*)ptr2) & int.MaxValue) ^ (uint)(*(int*)ptr2));
			int twist2 = (((bits2 & 1) != 0) ? (-1727483681) : 0);
			uint mask2 = (uint)twist2;
			*(int*)((byte*)ptr2 - 2496) = *(int*)((byte*)ptr2 - 3404) ^ (int)(bits2 >> 1) ^ (int)mask2;
			ptr2 = next2;
			count2--;
		}
		while (count2 > 0);
		// Last word 623 wraps around: it combines word 1247 with the new word 0 and reads word
		// 396.
		uint lastBits = ((uint)((*(int*)((byte*)c + 4992) ^ *(int*)((byte*)c + 4)) & int.MaxValue) ^ (uint)(*(int*)((byte*)c + 4992)));
		int lastTwist = (((lastBits & 1) != 0) ? (-1727483681) : 0);
		uint lastMask = (uint)lastTwist;
		*(int*)((byte*)c + 2496) = *(int*)((byte*)c + 1588) ^ (int)(lastBits >> 1) ^ (int)lastMask;
		*(int*)c = 0;
	}

	/// <summary>
	/// Forwards the pointer unchanged to the native routine nkh.
	/// </summary>
	internal unsafe static void jjs(TWKBaseParaDados* c)
	{
		nkh(c);
	}

	internal unsafe static void jju(std.ee._Bxty* c)
	{
	}

	internal unsafe static void jjv(std.ef* c)
	{
	}

	/// <summary>
	/// Niterói connection: supplies the tag name "DataHora".
	/// </summary>
	internal unsafe static string jkf(CConexaoNiteroi* c)
	{
		return "DataHora";
	}

	/// <summary>
	/// Adds the default namespace from hdx and the version from hfc to the header element. A null
	/// element is ignored.
	/// </summary>
	internal unsafe static void jkg(CConexaoNiteroi* c, XmlElement eCabec)
	{
		if (eCabec != null)
		{
			eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
			eCabec.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// The lot Id is "Lote_" followed by the number, so "12" gives "Lote_12". The version attribute
	/// uses the same hfc value as the header.
	/// </summary>
	internal unsafe static void jkh(CConexaoNiteroi* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("Id", $"Lote_{sNumLote}");
			eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
		}
	}

	internal unsafe static void jki(CConexaoNiteroi* c, XmlElement envioLote)
	{
		if (envioLote != null)
		{
			// Declares the xsi and xsd prefixes next to the default namespace on the envio
			// element.
			envioLote.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			envioLote.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
			envioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// Niterói sends the message body unchanged.
	/// </summary>
	internal unsafe static string jkk(CConexaoNiteroi *c, string sDadosMsg)
    {
		return sDadosMsg;
	}

	/// <summary>
	/// Sends a lot through the synchronous reception operation. The header comes from isn, and the
	/// byte read by nfo chooses between the homologation and production proxies.
	/// </summary>
	internal unsafe static string jkl(CConexaoNiteroi* c, string sURL, string sDadosMsg)
	{
		string sCabecMsg = isn((CConexaoAbrasf200*)c);
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			selrovia.Niteroi_Hom.NfseWSService nfseWSService = new selrovia.Niteroi_Hom.NfseWSService();
			jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
			return nfseWSService.RecepcionarLoteRpsSincrono(sCabecMsg, sDadosMsg);
		}
		selrovia.Niteroi_Pro.NfseWSService nfseWSService2 = new selrovia.Niteroi_Pro.NfseWSService();
		jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
		return nfseWSService2.RecepcionarLoteRpsSincrono(sCabecMsg, sDadosMsg);
	}

	/// <summary>
	/// Consults a lot. Here hdw decides the environment, not the nfo byte that the other Niterói
	/// calls read.
	/// </summary>
	internal unsafe static string jkm(CConexaoNiteroi *c, string sURL, string sDadosMsg)
    {
		try
		{
			string sCabecMsg = isn((CConexaoAbrasf200*)c);
			if (hdw((CConexaoNFSeBase*)c))
			{
				selrovia.Niteroi_Hom.NfseWSService nfseWSService = new selrovia.Niteroi_Hom.NfseWSService();
				jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
				return nfseWSService.ConsultarLoteRps(sCabecMsg, sDadosMsg);
			}
			selrovia.Niteroi_Pro.NfseWSService nfseWSService2 = new selrovia.Niteroi_Pro.NfseWSService();
			jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
			return nfseWSService2.ConsultarLoteRps(sCabecMsg, sDadosMsg);
		}
		catch (Exception ex)
		{
			// A fault whose message contains "Lote de RPS ainda não processado:" becomes an empty
			// string, so the caller gets "" rather than an exception. Any other exception is
			// rethrown with its original stack.
			if (ex.Message.ToString().Contains("Lote de RPS ainda não processado:"))
			{
				return "";
			}
			throw;
		}
	}

	/// <summary>
	/// Cancels an NFS-e through the environment's proxy, following the same pattern as jkl.
	/// </summary>
	internal unsafe static string jko(CConexaoNiteroi* c, string sURL, string sDadosMsg)
	{
		string sCabecMsg = isn((CConexaoAbrasf200*)c);
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			selrovia.Niteroi_Hom.NfseWSService nfseWSService = new selrovia.Niteroi_Hom.NfseWSService();
			jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
			return nfseWSService.CancelarNfse(sCabecMsg, sDadosMsg);
		}
		selrovia.Niteroi_Pro.NfseWSService nfseWSService2 = new selrovia.Niteroi_Pro.NfseWSService();
		jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
		return nfseWSService2.CancelarNfse(sCabecMsg, sDadosMsg);
	}

	/// <summary>
	/// Consults an NFS-e by RPS through the environment's proxy, following the same pattern as jkl.
	/// </summary>
	internal unsafe static string jkp(CConexaoNiteroi* c, string sURL, string sDadosMsg)
	{
		string sCabecMsg = isn((CConexaoAbrasf200*)c);
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			selrovia.Niteroi_Hom.NfseWSService nfseWSService = new selrovia.Niteroi_Hom.NfseWSService();
			jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
			return nfseWSService.ConsultarNfsePorRps(sCabecMsg, sDadosMsg);
		}
		selrovia.Niteroi_Pro.NfseWSService nfseWSService2 = new selrovia.Niteroi_Pro.NfseWSService();
		jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
		return nfseWSService2.ConsultarNfsePorRps(sCabecMsg, sDadosMsg);
	}

	/// <summary>
	/// Novo Hamburgo has only a production service. Environment code 2 raises CNFSAUTOException
	/// instead of returning a proxy. The proxy returned here is the Service argument expected by
	/// jkw to jla.
	/// </summary>
	internal unsafe static SoapHttpClientProtocol jkv(CConexaoNovoHamburgo* c)
	{
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			throw new CNFSAUTOException("Não existe ambiente de homologação para esta prefeitura.");
		}
		return new selrovia.NovoHamburgo_Pro.Servicos();
	}

	/// <summary>
	/// Each call casts Service to the production proxy type. A proxy of any other type raises
	/// InvalidCastException. These operations take only the message, with no separate header.
	/// </summary>
	internal unsafe static string jkw(CConexaoNovoHamburgo *c, SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
		return ((selrovia.NovoHamburgo_Pro.Servicos)(object)Service).RecepcionarLoteRps(sMensagemEnvio);
	}

	internal unsafe static string jkx(CConexaoNovoHamburgo *c, SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
		return ((selrovia.NovoHamburgo_Pro.Servicos)(object)Service).ConsultarLoteRps(sMensagemEnvio);
	}

	internal unsafe static string jky(CConexaoNovoHamburgo *c, SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
		return ((selrovia.NovoHamburgo_Pro.Servicos)(object)Service).ConsultaNFSePorRPS(sMensagemEnvio);
	}

	internal unsafe static string jkz(CConexaoNovoHamburgo *c, SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
		return ((selrovia.NovoHamburgo_Pro.Servicos)(object)Service).CancelarNfse(sMensagemEnvio);
	}

	internal unsafe static string jla(CConexaoNovoHamburgo *c, SoapHttpClientProtocol Service, string sMensagemEnvio)
    {
		return ((selrovia.NovoHamburgo_Pro.Servicos)(object)Service).ConsultarUrlVisualizacaoNfse(sMensagemEnvio);
	}

	/// <summary>
	/// Passo Fundo uses "DataHoraCancelamento" where the other connections in this file use
	/// "DataHora".
	/// </summary>
	internal unsafe static string jlg(CConexaoPassoFundo* c)
	{
		return "DataHoraCancelamento";
	}

	/// <summary>
	/// Passo Fundo's header gets only the default namespace, with no version attribute.
	/// </summary>
	internal unsafe static void jlh(CConexaoPassoFundo* c, XmlElement eCabec)
	{
		if (eCabec != null)
		{
			eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// Uses a lowercase "id" attribute, unlike the "Id" written for Niterói and Porto Alegre.
	/// </summary>
	internal unsafe static void jli(CConexaoPassoFundo* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("id", $"Lote_{sNumLote}");
		}
	}

	/// <summary>
	/// Passo Fundo has separate proxy classes for sending, consulting and cancelling, and each call
	/// passes only the data, with no header. This one sends a lot.
	/// </summary>
	internal unsafe static string jlj(CConexaoPassoFundo* c, string sURL, string sDadosMsg)
	{
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			selrovia.PassoFundoRemessa_Hom.NFSEremessa nFSEremessa = new selrovia.PassoFundoRemessa_Hom.NFSEremessa();
			jiz((CConexaoNFSeBase*)c, nFSEremessa, sURL);
			return nFSEremessa.recepcionarLoteRps(sDadosMsg);
		}
		selrovia.PassoFundoRemessa_Pro.NFSEremessa nFSEremessa2 = new selrovia.PassoFundoRemessa_Pro.NFSEremessa();
		jiz((CConexaoNFSeBase*)c, nFSEremessa2, sURL);
		return nFSEremessa2.recepcionarLoteRps(sDadosMsg);
	}

	/// <summary>
	/// Consults a lot through the consult proxy.
	/// </summary>
	internal unsafe static string jlk(CConexaoPassoFundo* c, string sURL, string sDadosMsg)
	{
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			selrovia.PassoFundoConsulta_Hom.NFSEconsulta nFSEconsulta = new selrovia.PassoFundoConsulta_Hom.NFSEconsulta();
			jiz((CConexaoNFSeBase*)c, nFSEconsulta, sURL);
			return nFSEconsulta.consultarLoteRps(sDadosMsg);
		}
		selrovia.PassoFundoConsulta_Pro.NFSEconsulta nFSEconsulta2 = new selrovia.PassoFundoConsulta_Pro.NFSEconsulta();
		jiz((CConexaoNFSeBase*)c, nFSEconsulta2, sURL);
		return nFSEconsulta2.consultarLoteRps(sDadosMsg);
	}

	/// <summary>
	/// Consults an NFS-e by RPS through the same consult proxy class that jlk uses.
	/// </summary>
	internal unsafe static string jll(CConexaoPassoFundo* c, string sURL, string sDadosMsg)
	{
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			selrovia.PassoFundoConsulta_Hom.NFSEconsulta nFSEconsulta = new selrovia.PassoFundoConsulta_Hom.NFSEconsulta();
			jiz((CConexaoNFSeBase*)c, nFSEconsulta, sURL);
			return nFSEconsulta.consultarNfsePorRps(sDadosMsg);
		}
		selrovia.PassoFundoConsulta_Pro.NFSEconsulta nFSEconsulta2 = new selrovia.PassoFundoConsulta_Pro.NFSEconsulta();
		jiz((CConexaoNFSeBase*)c, nFSEconsulta2, sURL);
		return nFSEconsulta2.consultarNfsePorRps(sDadosMsg);
	}

	/// <summary>
	/// Cancels an NFS-e through the cancellation proxy.
	/// </summary>
	internal unsafe static string jln(CConexaoPassoFundo* c, string sURL, string sDadosMsg)
	{
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			selrovia.PassoFundoCancelamento_Hom.NFSEcancelamento nFSEcancelamento = new selrovia.PassoFundoCancelamento_Hom.NFSEcancelamento();
			jiz((CConexaoNFSeBase*)c, nFSEcancelamento, sURL);
			return nFSEcancelamento.cancelarNfse(sDadosMsg);
		}
		selrovia.PassoFundoCancelamento_Pro.NFSEcancelamento nFSEcancelamento2 = new selrovia.PassoFundoCancelamento_Pro.NFSEcancelamento();
		jiz((CConexaoNFSeBase*)c, nFSEcancelamento2, sURL);
		return nFSEcancelamento2.cancelarNfse(sDadosMsg);
	}

	internal unsafe static string jlt(CConexaoPontaGrossa* c)
	{
		return "DataHora";
	}

	/// <summary>
	/// Rewrites Ponta Grossa's outgoing XML by operation code: 0 renames the root to the
	/// synchronous form and adds version 2.03 to LoteRps, 1 swaps the namespace on
	/// ConsultarLoteRpsEnvio, and 2 and 4 add a namespace to their root. Any other code returns the
	/// text unchanged. Matching is exact text, so a "&lt;LoteRps&gt;" tag that already carries
	/// attributes is left as it is.
	/// </summary>
	internal unsafe static string jlu(CConexaoPontaGrossa* c, string sMensagemXml, int iEnum, string* sCabecalhoMsg)
	{
		if (iEnum == 0)
		{
			sMensagemXml = sMensagemXml.Replace("EnviarLoteRpsEnvio", "EnviarLoteRpsSincronoEnvio");
			sMensagemXml = sMensagemXml.Replace("<LoteRps>", "<LoteRps versao=\"2.03\">");
		}
		else if (iEnum == 1)
		{
			sMensagemXml = sMensagemXml.Replace("<ConsultarLoteRpsEnvio xmlns=\"http://www.w3.org/2000/09/xmldsig#\">", "<ConsultarLoteRpsEnvio xmlns=\"http://shad.elotech.com.br/schemas/iss/nfse_v2_03.xsd\">");
		}
		else if (iEnum == 2)
		{
			sMensagemXml = sMensagemXml.Replace("<ConsultarNfseRpsEnvio>", "<ConsultarNfseRpsEnvio xmlns=\"http://shad.elotech.com.br/schemas/iss/nfse_v2_03.xsd\">");
		}
		else if (iEnum == 4)
		{
			sMensagemXml = sMensagemXml.Replace("<CancelarNfseEnvio>", "<CancelarNfseEnvio xmlns=\"http://shad.elotech.com.br/schemas/iss/nfse_v2_03.xsd\">");
		}
		return sMensagemXml;
	}

	/// <summary>
	/// Puts the message unchanged inside a SOAP body. The envelope is the same for every operation
	/// code.
	/// </summary>
	internal unsafe static string jlv(CConexaoPontaGrossa* c, string sMensagemXml, int iEnum, string* sCabecalhoMsg)
	{
		return $"<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:nfse=\"http://shad.elotech.com.br/schemas/iss/nfse_v2_03.xsd\"><soapenv:Header/><soapenv:Body>{sMensagemXml}</soapenv:Body></soapenv:Envelope>";
	}

	/// <summary>
	/// Adjusts a Ponta Grossa reply by operation code. Code 0 only renames the reply root. Codes 1,
	/// 2 and 4 drop the namespace declarations on ConsultaLoteRpsResposta and remove the ns2: and
	/// ns3: prefixes, so later lookups can use plain names.
	/// </summary>
	internal unsafe static string jlw(CConexaoPontaGrossa* c, string sMensagemXml, int iEnum)
	{
		if (iEnum == 0)
		{
			sMensagemXml = sMensagemXml.Replace("RecepcionarLoteRpsResposta", "EnviarLoteRpsResposta");
		}
		else if (iEnum == 1 || iEnum == 2 || iEnum == 4)
		{
			sMensagemXml = sMensagemXml.Replace("ConsultaLoteRpsResposta xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"http://shad.elotech.com.br/schemas/iss/nfse_v2_03.xsd\"", "ConsultaLoteRpsResposta");
			sMensagemXml = sMensagemXml.Replace("ns2:", "");
			sMensagemXml = sMensagemXml.Replace("ns3:", "");
			// For a lot consult, the text is parsed and, when a CompNfse node exists, a
			// RazaoSocialPrestador element is appended under the Prestador node that jjc returns.
			// Its text is the native string at offset 6284 of the connection. The reply is
			// serialized again from the document.
			if (iEnum == 1)
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(sMensagemXml);
				if (jjc((CConexaoNFSeBase*)c, "CompNfse", xmlDocument, 0, "") != null)
				{
					XmlNode xmlNode = jjc((CConexaoNFSeBase*)c, "Prestador", xmlDocument, 0, "");
					XmlElement newChild = xmlDocument.CreateElement("RazaoSocialPrestador");
					string innerText = new string(ngg((ATL.cg*)((byte*)c + 6284L)));
					newChild.InnerText = innerText;
					xmlNode.AppendChild(newChild);
				}
				return xmlDocument.OuterXml;
			}
		}
		return sMensagemXml;
	}

	/// <summary>
	/// Preparer for sending a lot (code 0). jly takes its output.
	/// </summary>
	internal unsafe static string jlx(CConexaoPontaGrossa* c, string sDadosMsg)
	{
		return jlu(c, sDadosMsg, 0, null);
	}

	/// <summary>
	/// Sends a lot: envelope from jlv, then POST to sURL. Unlike jma, jmc and jme, the reply is
	/// returned without passing through jlw.
	/// </summary>
	internal unsafe static string jly(CConexaoPontaGrossa* c, string sURL, string sDadosMsg)
	{
		string sRetorno = null;
		Exception erro = null;
		string result;
		try
		{
			sDadosMsg = jlv(c, sDadosMsg, 0, null);
			sRetorno = string.Empty;
			sRetorno = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
			result = sRetorno;
		}
		catch (Exception ex)
		{
			erro = ex;
			throw erro;
		}
		return result;
	}

	/// <summary>
	/// Preparer for a lot consult (code 1), to be sent by jma.
	/// </summary>
	internal unsafe static string jlz(CConexaoPontaGrossa* c, string sDadosMsg)
	{
		return jlu(c, sDadosMsg, 1, null);
	}

	/// <summary>
	/// Wraps and posts the consult, then passes the reply to jlw with code 1, which adds the
	/// provider name.
	/// </summary>
	internal unsafe static string jma(CConexaoPontaGrossa* c, string sURL, string sDadosMsg)
	{
		string sRetorno = null;
		Exception erro = null;
		string result;
		try
		{
			sDadosMsg = jlv(c, sDadosMsg, 1, null);
			sRetorno = string.Empty;
			sRetorno = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
			sRetorno = jlw(c, sRetorno, 1);
			result = sRetorno;
		}
		catch (Exception ex)
		{
			erro = ex;
			throw erro;
		}
		return result;
	}

	/// <summary>
	/// Preparer for a consult by RPS (code 2), to be sent by jmc.
	/// </summary>
	internal unsafe static string jmb(CConexaoPontaGrossa* c, string sDadosMsg)
	{
		return jlu(c, sDadosMsg, 2, null);
	}

	/// <summary>
	/// Wraps and posts the consult by RPS, then passes the reply to jlw with code 2.
	/// </summary>
	internal unsafe static string jmc(CConexaoPontaGrossa* c, string sURL, string sDadosMsg)
	{
		string sRetorno = null;
		Exception erro = null;
		string result;
		try
		{
			sDadosMsg = jlv(c, sDadosMsg, 2, null);
			sRetorno = string.Empty;
			sRetorno = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
			sRetorno = jlw(c, sRetorno, 2);
			result = sRetorno;
		}
		catch (Exception ex)
		{
			erro = ex;
			throw erro;
		}
		return result;
	}

	/// <summary>
	/// Preparer for a cancellation (code 4), to be sent by jme.
	/// </summary>
	internal unsafe static string jmd(CConexaoPontaGrossa *c, string sDadosMsg)
    {
		return jlu(c, sDadosMsg, 4, null);
	}

	/// <summary>
	/// Wraps and posts the cancellation, then passes the reply to jlw with code 4.
	/// </summary>
	internal unsafe static string jme(CConexaoPontaGrossa* c, string sURL, string sDadosMsg)
	{
		string sRetorno = null;
		Exception erro = null;
		string result;
		try
		{
			sDadosMsg = jlv(c, sDadosMsg, 4, null);
			sRetorno = string.Empty;
			sRetorno = WebPostAction.Post(sURL, "", sDadosMsg, (CConexaoNFSeBase*)c, true, false, false);
			sRetorno = jlw(c, sRetorno, 4);
			result = sRetorno;
		}
		catch (Exception ex)
		{
			erro = ex;
			throw erro;
		}
		return result;
	}

	/// <summary>
	/// Builds the document's verification address from four values read from doc. Prestador's
	/// CpfCnpj supplies the text of its first child element. InfNfse supplies Numero,
	/// CodigoVerificacao and DataEmissao. The values fill placeholders {0} to {3} in that order.
	/// </summary>
	internal unsafe static string jmf(CConexaoPontaGrossa* c, XmlDocument doc)
	{
		string sCpfCnpj = jjb((CConexaoNFSeBase*)c, "CpfCnpj", doc, 0, "Prestador", true).FirstChild.InnerText;
		string sNumero = jjb((CConexaoNFSeBase*)c, "Numero", doc, 0, "InfNfse", true).InnerText;
		string sCodigoVerificacao = jjb((CConexaoNFSeBase*)c, "CodigoVerificacao", doc, 0, "InfNfse", true).InnerText;
		string sDataEmissao = jjb((CConexaoNFSeBase*)c, "DataEmissao", doc, 0, "InfNfse", true).InnerText;
		object[] parametros = new object[4] { sCpfCnpj, sNumero, sCodigoVerificacao, sDataEmissao };
		return string.Format("https://pontagrossa.iss.elotech.com.br/autenticar-documento-fiscal?cpfCnpjPrestador={0}&numeroNFSe={1}&codigoAutenticidade={2}&dataEmissao={3}", parametros);
	}

	/// <summary>
	/// Porto Alegre connection: supplies the tag name "DataHora".
	/// </summary>
	internal unsafe static string jml(CConexaoPortoAlegre* c)
	{
		return "DataHora";
	}

	/// <summary>
	/// The header version comes from hgn, while jmo takes the lot version from hfc.
	/// </summary>
	internal unsafe static void jmn(CConexaoPortoAlegre* c, XmlElement eCabec)
	{
		if (eCabec != null)
		{
			eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
			eCabec.SetAttribute("versao", hgn((CConexaoNFSeBase*)c));
		}
	}

	internal unsafe static void jmo(CConexaoPortoAlegre* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("Id", $"Lote_{sNumLote}");
			eLote.SetAttribute("versao", hfc((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// Porto Alegre passes a header from irm, not from isn as Niterói does. The byte read by nfo
	/// chooses between the homologation and production proxies, and this call sends a lot.
	/// </summary>
	internal unsafe static string jmp(CConexaoPortoAlegre* c, string sURL, string sDadosMsg)
	{
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			selrovia.PortoAlegre_Hom.NfseWSService nfseWSService = new selrovia.PortoAlegre_Hom.NfseWSService();
			jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
			return nfseWSService.RecepcionarLoteRps(irm((CConexaoAbrasf*)c), sDadosMsg);
		}
		selrovia.PortoAlegre_Pro.NfseWSService nfseWSService2 = new selrovia.PortoAlegre_Pro.NfseWSService();
		jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
		return nfseWSService2.RecepcionarLoteRps(irm((CConexaoAbrasf*)c), sDadosMsg);
	}

	/// <summary>
	/// Consults a lot with the irm header.
	/// </summary>
	internal unsafe static string jmq(CConexaoPortoAlegre* c, string sURL, string sDadosMsg)
	{
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			selrovia.PortoAlegre_Hom.NfseWSService nfseWSService = new selrovia.PortoAlegre_Hom.NfseWSService();
			jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
			return nfseWSService.ConsultarLoteRps(irm((CConexaoAbrasf*)c), sDadosMsg);
		}
		selrovia.PortoAlegre_Pro.NfseWSService nfseWSService2 = new selrovia.PortoAlegre_Pro.NfseWSService();
		jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
		return nfseWSService2.ConsultarLoteRps(irm((CConexaoAbrasf*)c), sDadosMsg);
	}

	/// <summary>
	/// Consults an NFS-e by RPS with the irm header.
	/// </summary>
	internal unsafe static string jmr(CConexaoPortoAlegre* c, string sURL, string sDadosMsg)
	{
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			selrovia.PortoAlegre_Hom.NfseWSService nfseWSService = new selrovia.PortoAlegre_Hom.NfseWSService();
			jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
			return nfseWSService.ConsultarNfsePorRps(irm((CConexaoAbrasf*)c), sDadosMsg);
		}
		selrovia.PortoAlegre_Pro.NfseWSService nfseWSService2 = new selrovia.PortoAlegre_Pro.NfseWSService();
		jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
		return nfseWSService2.ConsultarNfsePorRps(irm((CConexaoAbrasf*)c), sDadosMsg);
	}

	/// <summary>
	/// Cancels an NFS-e with the irm header.
	/// </summary>
	internal unsafe static string jmt(CConexaoPortoAlegre* c, string sURL, string sDadosMsg)
	{
		if ((byte)(nfo((CWKDadosDF_MestreNFSe*)((byte*)c + 1392L)) == 2 ? 1 : 0) != 0)
		{
			selrovia.PortoAlegre_Hom.NfseWSService nfseWSService = new selrovia.PortoAlegre_Hom.NfseWSService();
			jiz((CConexaoNFSeBase*)c, nfseWSService, sURL);
			return nfseWSService.CancelarNfse(irm((CConexaoAbrasf*)c), sDadosMsg);
		}
		selrovia.PortoAlegre_Pro.NfseWSService nfseWSService2 = new selrovia.PortoAlegre_Pro.NfseWSService();
		jiz((CConexaoNFSeBase*)c, nfseWSService2, sURL);
		return nfseWSService2.CancelarNfse(irm((CConexaoAbrasf*)c), sDadosMsg);
	}

	internal unsafe static string jmz(CConexaoISSNetOnline* c)
	{
		return "DataHora";
	}

	/// <summary>
	/// Declares the xsd and dsig prefixes around the default namespace taken from hdx.
	/// </summary>
	internal unsafe static void jna(CConexaoISSNetOnline* c, XmlElement eCabec)
	{
		if (eCabec != null)
		{
			eCabec.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
			eCabec.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
			eCabec.SetAttribute("xmlns:dsig", "http://www.w3.org/2000/09/xmldsig#");
		}
	}

	internal unsafe static void jnb(CConexaoISSNetOnline* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("id", $"Lote_{sNumLote}");
		}
	}

	/// <summary>
	/// Declares the default namespace and the tc prefix, whose URI comes from ijj.
	/// </summary>
	internal unsafe static void jnc(CConexaoISSNetOnline* c, XmlElement envioLote)
	{
		if (envioLote != null)
		{
			envioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
			envioLote.SetAttribute("xmlns:tc", ijj((CConexaoNFSeBase*)c));
		}
	}

	/// <summary>
	/// Appends a UrlConsulta element holding sURL under the Nfse node. It looks for the prefixed
	/// name "tc:Nfse" first and then the plain "Nfse". If jjc returns null for both, the document
	/// is left unchanged.
	/// </summary>
	internal unsafe static void jnd(CConexaoISSNetOnline* c, XmlDocument docXML, string sURL)
	{
		XmlNode xmlNode = jjc((CConexaoNFSeBase*)c, "tc:Nfse", docXML, 0, "");
		if (xmlNode == null)
		{
			xmlNode = jjc((CConexaoNFSeBase*)c, "Nfse", docXML, 0, "");
			if (xmlNode == null)
			{
				return;
			}
		}
		// Creating the element in the root's namespace matches the root's default namespace.
		// Without it, the element would serialize with an empty xmlns.
		XmlElement xmlElement = docXML.CreateElement("UrlConsulta", docXML.DocumentElement.NamespaceURI);
		xmlElement.AppendChild(docXML.CreateTextNode(sURL));
		xmlNode.AppendChild(xmlElement);
	}

	/// <summary>
	/// Normalizes an ISSNet reply by operation code. Codes 1 and 2 remove the tc: prefix from
	/// opening and closing tags, so "&lt;tc:Nfse&gt;" becomes "&lt;Nfse&gt;". Code 6 returns only
	/// the text of UrlVisualizacao inside ConsultarUrlVisualizacaoNfseResposta. Any other code
	/// returns the text unchanged.
	/// </summary>
	internal unsafe static string jns(CConexaoISSNetOnline* c, string sMensagemXml, uint iEnum)
	{
		switch (iEnum)
		{
		case 1u:
		case 2u:
			sMensagemXml = sMensagemXml.Replace("<tc:", "<");
			sMensagemXml = sMensagemXml.Replace("</tc:", "</");
			break;
		case 6u:
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(sMensagemXml);
			return jjb((CConexaoNFSeBase*)c, "UrlVisualizacao", xmlDocument, 0, "ConsultarUrlVisualizacaoNfseResposta", true).InnerText;
		}
		}
		return sMensagemXml;
	}
}
