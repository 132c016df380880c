/*
 * Gathers pointer-level helpers and the routines of the MDF-e emission service. Most of the first
 * half are release helpers that read the 32-bit word at byte offset 4 of a two-word object and
 * pass it to mdz when it is nonzero, while lax, mch and lbd move or swap such pairs. The service
 * routines reach into a CMDFeEmissaoServico through fixed offsets: mfd reads the key, environment,
 * state, model and emission type from a loaded MDF-e document, asks mfe for the configured query
 * address and builds the QR code text, signing the key when the emission type is not 1. Other
 * routines check XML text recursively, poll a file until it can be opened, make sure three control
 * nodes exist in a document, and stream arrays of 24-byte records through an archive in chunks
 * below 2^31 bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

internal unsafe partial class Module1
{
	/// <summary>
	/// Reads the second 32-bit word of the object (byte offset 4) and passes it to mdz only when it
	/// is nonzero, so an object whose second word is 0 is left alone; c itself is not null-checked.
	/// Every helper from here through lar, and law further down, has this same shape for its own
	/// std type.
	/// </summary>
	internal static void kyi(std.lj* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyj(std.lk* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyk(std.ll* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyl(std.lm* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kym(std.ln* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyn(std.lo* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyo(std.lp* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyp(std.lq* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyq(std.lr* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyr(std.ls* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kys(std.lt* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyt(std.lu* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyu(std.lv* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyv(std.lw* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyw(std.lx* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyx(std.ly* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyy(std.lz* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kyz(std.ma* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kza(std.mb* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzb(std.mc* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzc(std.md* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzd(std.me* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kze(std.mf* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzf(std.mg* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzg(std.mh* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzh(std.mi* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzi(std.mj* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzj(std.mk* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzk(std.ml* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzl(std.mm* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzm(std.mn* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzn(std.mo* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzo(std.mp* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzp(std.mq* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzq(std.mr* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzr(std.ms* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzs(std.mt* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzt(std.mu* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzu(std.mv* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzv(std.mw* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzw(std.mx* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzx(std.my* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzy(std.mz* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void kzz(std.na* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void laa(std.nb* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lab(std.nc* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lac(std.nd* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lad(std.ne* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lae(std.nf* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void laf(std.ng* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lag(std.nh* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lah(std.ni* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lai(std.nj* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void laj(std.nk* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lak(std.nl* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lal(std.nm* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lam(std.nn* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lan(std.no* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lao(std.np* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lap(std.nq* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void laq(std.nr* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	internal static void lar(std.nt* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	/// <summary>
	/// Reports whether the first word of the pair is nonzero; the round trip through the byte v
	/// yields exactly true or false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool lat(std.ka* c)
	{
		int v;
		if (*(int*)c == 0)
		{
			v = 0;
		}
		else
		{
			v = 1;
		}
		return (byte)v != 0;
	}

	/// <summary>
	/// Returns the first word reinterpreted as a CConexaoNFSe pointer, without checking it and
	/// without touching the second word.
	/// </summary>
	internal static CConexaoNFSe* lau(std.ka* c)
	{
		return (CConexaoNFSe*)(*(int*)c);
	}

	/// <summary>
	/// Same release shape as kyi, applied to std.ka: the second word goes to mdz only if it is
	/// nonzero.
	/// </summary>
	internal static void law(std.ka* c)
	{
		uint rep = (uint)(*(int*)((long)c + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
	}

	/// <summary>
	/// Moves both words of _Right into c and then zeroes _Right, so afterwards only c holds the
	/// pair; whatever c held before is overwritten, not passed to mdz.
	/// </summary>
	internal unsafe static std.ka* lax(std.ka* c, std.ka* _Right)
	{
		*(int*)c = *(int*)_Right;
		*(int*)((long)c + 4L) = *(int*)((long)_Right + 4L);
		*(int*)_Right = 0;
		*(int*)((long)_Right + 4L) = 0;
		return c;
	}

	/// <summary>
	/// Copies only the first word of c into e and returns e so the call can be chained; lbi and mgg
	/// do the same for their types.
	/// </summary>
	internal unsafe static std.jx* laz(std.nz* c, std.jx* e)
	{
		*(int*)e = *(int*)c;
		return e;
	}

	/// <summary>
	/// Swaps both words between c and _Right, the second words first and then the first words,
	/// using temporaries so neither value is lost; nothing is released, so ownership simply trades
	/// places.
	/// </summary>
	internal unsafe static void lbd(std.ny* c, std.ny* _Right)
	{
		std._Ref_count_base* refCount = (std._Ref_count_base*)(*(int*)((long)c + 4L));
		*(int*)((long)c + 4L) = *(int*)((long)_Right + 4L);
		*(int*)((long)_Right + 4L) = (int)((uint)refCount);
		CConexaoNFSe* conexao = *(CConexaoNFSe**)c;
		*(int*)c = (int)((uint)(*(int*)_Right));
		*(int*)_Right = (int)((uint)conexao);
	}

	/// <summary>
	/// The stored value begins 8 bytes into the node, and the word 8 bytes into that value (node
	/// offset 16) goes to mdz if it is nonzero before hvz is called on the node with 1 and 20.
	/// </summary>
	internal static void lbf(std.od* c, std.ob* _Pnode)
	{
		std.nu* value = (std.nu*)((long)_Pnode + 8L);
		uint rep = (uint)(*(int*)((long)value + 4L + 4L));
		if (rep != 0U)
		{
			Module1.mdz(rep);
		}
		Module1.hvz((void*)_Pnode, 1U, 20U);
	}

	internal unsafe static std.of* lbi(std.oa* c, std.of* e)
	{
		*(int*)e = *(int*)c;
		return e;
	}

	/// <summary>
	/// Calls hgq on the CConexaoBoaVista embedded 12 bytes into c; lju and lpy do the same at
	/// offset 12 for their own connection types.
	/// </summary>
	internal unsafe static void liy(std.oj* c)
	{
		Module1.hgq((CConexaoBoaVista*)((long)c + 12L));
	}

	internal unsafe static void lju(std.ow* c)
	{
		Module1.imi((CConexaoRibeiraoDoPinhal*)((long)c + 12L));
	}

	internal unsafe static void lpy(std.ry* c)
	{
		Module1.hzu((CConexaoIPM200*)((long)c + 12L));
	}

	/// <summary>
	/// Casts c to its CConexaoAbrasf base and runs irl on it; mbu, mcd and mcf share this, mbo, mbq
	/// and mbs run ism on the CConexaoAbrasf200 base, mbw and mcb run jmy on CConexaoISSNetOnline,
	/// and mby and mbz run iqg on CConexaoNFSe.
	/// </summary>
	internal unsafe static void mbm(CConexaoTinus* c)
	{
		Module1.irl((CConexaoAbrasf*)c);
	}

	internal unsafe static void mbo(CConexaoCoronelFabriciano* c)
	{
		Module1.ism((CConexaoAbrasf200*)c);
	}

	internal unsafe static void mbq(CConexaoEncantado* c)
	{
		Module1.ism((CConexaoAbrasf200*)c);
	}

	internal unsafe static void mbs(CConexaoSaoJoseDaLapa* c)
	{
		Module1.ism((CConexaoAbrasf200*)c);
	}

	internal unsafe static void mbu(CConexaoRecife* c)
	{
		Module1.irl((CConexaoAbrasf*)c);
	}

	internal unsafe static void mbw(CConexaoRibeiraoPreto* c)
	{
		Module1.jmy((CConexaoISSNetOnline*)c);
	}

	internal unsafe static void mby(CConexaoBalsas* c)
	{
		Module1.iqg((CConexaoNFSe*)c);
	}

	internal unsafe static void mbz(CConexaoD2TIBase* c)
	{
		Module1.iqg((CConexaoNFSe*)c);
	}

	internal unsafe static void mcb(CConexaoJacarei* c)
	{
		Module1.jmy((CConexaoISSNetOnline*)c);
	}

	internal unsafe static void mcd(CConexaoTinusIpojuca* c)
	{
		Module1.irl((CConexaoAbrasf*)c);
	}

	internal unsafe static void mcf(CConexaoSaoJoseDosPinhais* c)
	{
		Module1.irl((CConexaoAbrasf*)c);
	}

	/// <summary>
	/// Same two-word move as lax, but from a std.nx source into a std.ny target; the source ends
	/// with both words zeroed.
	/// </summary>
	internal unsafe static std.ny* mch(std.ny* c, std.nx* _Right)
	{
		*(int*)c = *(int*)_Right;
		*(int*)((long)c + 4L) = *(int*)((long)_Right + 4L);
		*(int*)_Right = 0;
		*(int*)((long)_Right + 4L) = 0;
		return c;
	}

	/// <summary>
	/// Stores the address e in the first word of c as a 32-bit value and returns c.
	/// </summary>
	internal unsafe static std.sd* mci(std.sd* c, CCodigoMunicipioIBGE.CodigoMunicipioIBGE* e)
	{
		*(int*)c = (int)((UIntPtr)e);
		return c;
	}

	/// <summary>
	/// The tag locals carry no data; they exist only so the call resolves to the matching mcm
	/// overload.
	/// </summary>
	internal static std.jv* mck(std.jv* _First, std.jv* _Last, std.jv* _Dest, std.og* _Al)
	{
		std._Any_tag _Any_tag;
		std._General_ptr_iterator_tag _General_ptr_iterator_tag;
		return Module1.mcm(_First, _Last, _Dest, _Al, _General_ptr_iterator_tag, _Any_tag);
	}

	/// <summary>
	/// Grows the bucket table when the load factor (element count at offset 8 divided by bucket
	/// count at offset 28) exceeds the maximum stored as a float at offset 0. Below 512 buckets the
	/// count is multiplied by 8, below 536870911 by 2, and beyond that it stays the same; for
	/// example 64 buckets become 512 and 512 become 1024. lbb receives the new count and mcs is
	/// called after it.
	/// </summary>
	internal static void mco(std.nv* c)
	{
		float maxLoadFactor = *(float*)c;
		uint bucketCount = (uint)(*(int*)((long)c + 28L));
		// The division is done in float, so 10 elements in 8 buckets gives 1.25, which exceeds a
		// maximum of 1.0 and triggers growth.
		if (maxLoadFactor < (float)((float)((uint)(*(int*)((long)c + 8L))) / bucketCount))
		{
			uint newBucketCount = bucketCount;
			if (newBucketCount < 512U)
			{
				newBucketCount <<= 3;
			}
			else if (newBucketCount < 536870911U)
			{
				newBucketCount <<= 1;
			}
			Module1.lbb(c, newBucketCount);
			Module1.mcs(c);
		}
	}

	/// <summary>
	/// FNV-1a over _Count bytes: start from the 32-bit offset basis, XOR each byte in, then
	/// multiply by the FNV prime with uint wraparound. A count of 0 returns the offset basis
	/// unchanged.
	/// </summary>
	internal unsafe static uint mdy(byte* _First, uint _Count)
	{
		uint index = 0U;
		uint hash = 2166136261U;
		if (0U < _Count)
		{
			do
			{
				hash = (*(byte*)((long)index + (long)((ulong)((UIntPtr)_First))) ^ hash) * 16777619U;
				index += 1U;
			}
			while (index < _Count);
		}
		return hash;
	}

	/// <summary>
	/// Passes the CWKDadosDF_RaizNFSeLeOut embedded at offset 392 of c, together with the
	/// parameter, to oex.
	/// </summary>
	internal static void mea(CConexaoNFSeBase* c, CWKDadosDF_RaizNFSeLeOut* paramDadosRaizNFSe)
	{
		Module1.oex((CWKDadosDF_RaizNFSeLeOut*)((long)c + 392L), paramDadosRaizNFSe);
	}

	internal unsafe static int mee(CMDFeEmissaoServico* c)
	{
		return Module1.mkv((CNFeWKBase*)c);
	}

	/// <summary>
	/// Writes 5000 into the interval regardless of c and reports 0.
	/// </summary>
	internal unsafe static int meg(CMDFeEmissaoServico* c, int* iIntervalo)
	{
		*iIntervalo = 5000;
		return 0;
	}

	/// <summary>
	/// Fixed answers for this service: mei gives true, mel false and mem 26; none of them reads c.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool mei(CMDFeEmissaoServico* c)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool mel(CMDFeEmissaoServico* c)
	{
		return false;
	}

	internal unsafe static uint mem(CMDFeEmissaoServico* c)
	{
		return 26U;
	}

	internal unsafe static void mev(tf* c)
	{
		Module1.mgn((tq*)c);
	}

	/// <summary>
	/// Returns a new list, not the input, in the order given by OrdenaProcessosPorLote; a null
	/// input yields null and an empty one an empty list. noj is asked again for every item, so once
	/// it turns true the remaining items are disposed instead of added, while the caller's list
	/// still references them.
	/// </summary>
	internal unsafe static global::System.Collections.Generic.List<CWKRadarXMLData> mex(CMDFeEmissaoServico* c, global::System.Collections.Generic.List<CWKRadarXMLData> ListaArquivosEmProcessamento)
	{
		if (ListaArquivosEmProcessamento == null)
		{
			return null;
		}
		global::System.Collections.Generic.List<CWKRadarXMLData> list = new global::System.Collections.Generic.List<CWKRadarXMLData>();
		// Sorting a copied array leaves the caller's list in its original order.
		CWKRadarXMLData[] arquivos = ListaArquivosEmProcessamento.ToArray();
		global::System.Array.Sort<CWKRadarXMLData>(arquivos, new OrdenaProcessosPorLote());
		int i = 0;
		if (0 < arquivos.Length)
		{
			do
			{
				CWKRadarXMLData arquivo = arquivos[i];
				if (Module1.noj((CAutoRun*)c))
				{
					if (arquivo != null)
					{
						((IDisposable)arquivo).Dispose();
					}
				}
				else
				{
					list.Add(arquivo);
				}
				i++;
			}
			while (i < arquivos.Length);
		}
		return list;
	}

	/// <summary>
	/// Leaves both outputs untouched when the control has no XML document; otherwise every value
	/// comes from an XPath resolved through nas with the MDFe prefix.
	/// </summary>
	internal unsafe static void mfd(CMDFeEmissaoServico* c, CWKRadarXMLData ctrl, string* sQRCode, string* sURLConsultaChaveAcesso)
	{
		if (ctrl.m_xmlDoc != null)
		{
			string id = Module1.nas(ctrl.m_xmlDoc, "MDFe", Module1.kbq(), "/descendant::MDFe:infMDFe/@Id").InnerText;
			// The Id attribute carries the key with an MDFe prefix; Replace removes every
			// occurrence, so an Id of MDFe1234 gives 1234.
			string chave = id.Replace("MDFe", "");
			string tpAmb = Module1.nas(ctrl.m_xmlDoc, "MDFe", Module1.kbq(), "/descendant::MDFe:infMDFe/MDFe:ide/MDFe:tpAmb").InnerText;
			string cUF = Module1.nas(ctrl.m_xmlDoc, "MDFe", Module1.kbq(), "/descendant::MDFe:infMDFe/MDFe:ide/MDFe:cUF").InnerText;
			string mod = Module1.nas(ctrl.m_xmlDoc, "MDFe", Module1.kbq(), "/descendant::MDFe:infMDFe/MDFe:ide/MDFe:mod").InnerText;
			string tpEmis = Module1.nas(ctrl.m_xmlDoc, "MDFe", Module1.kbq(), "/descendant::MDFe:infMDFe/MDFe:ide/MDFe:tpEmis").InnerText;
			// mfe fills sURLConsultaChaveAcesso here and the QR text below is built from it, so
			// this call must come before the formatting.
			Module1.mfe(c, cUF, mod, tpAmb, ctrl.m_iVersao, sURLConsultaChaveAcesso);
			string parametros;
			// Emission type 1 needs only key and environment, for example chMDFe=1234&tpAmb=2; any
			// other type also carries a signature.
			if (tpEmis == "1")
			{
				parametros = string.Format("chMDFe={0}&tpAmb={1}", chave, tpAmb);
			}
			else
			{
				ASCIIEncoding encoding = new ASCIIEncoding();
				// The certificate is found through the branch at m_iIndiceFilial, and its RSA
				// private key signs the ASCII bytes of the key with SHA-1; the base64 text goes
				// into the sign parameter as it is.
				CWKDadosDF_MestreNFeFilial* filial = Module1.ojh((CWKDadosDF_MestreNFe*)((long)c + 3140L), ctrl.m_iIndiceFilial);
				string assinatura = Convert.ToBase64String(((RSACryptoServiceProvider)Module1.miv((CNFeCertificados*)((long)c + 6072L), Module1.ojg(filial), 0).PrivateKey).SignData(encoding.GetBytes(chave), new SHA1CryptoServiceProvider()));
				parametros = string.Format("chMDFe={0}&tpAmb={1}&sign={2}", chave, tpAmb, assinatura);
			}
			// The result is address, question mark, parameters; mfe has already trimmed any
			// trailing ? or /, so only one separator appears.
			string qrCode = string.Format("{0}?{1}", *sURLConsultaChaveAcesso, parametros);
			*sQRCode = qrCode;
		}
	}

	/// <summary>
	/// Converts the text values to numbers first, so non-numeric text makes the Convert calls
	/// throw. It then looks up the web service registered under kbn with 307 and the state,
	/// environment, version and model; when none is found it throws with all four values in the
	/// message.
	/// </summary>
	internal unsafe static void mfe(CMDFeEmissaoServico* c, string cUF, string mod, string tpAmb, ushort iVersao, string* sURLConsultaChaveAcesso)
	{
		ushort codigoUF = global::System.Convert.ToUInt16(cUF);
		ushort modelo = global::System.Convert.ToUInt16(mod);
		sbyte ambiente = global::System.Convert.ToSByte(tpAmb);
		tagREG_MESTRE_GETENDERECOWEBSERVICE_NFSNFEPS registro = Module1.kbn(307, 0U, codigoUF, ambiente, iVersao, 0, modelo);
		CNFE_WebService webService = Module1.kbm((CConexaoWebServiceNFeBase*)((long)c + 6032L), registro);
		if (webService == null)
		{
			object[] args = new object[]
			{
				codigoUF,
				ambiente,
				iVersao,
				modelo
			};
			throw new global::System.Exception(string.Format("URL para consulta QRCode não configurada. SEFAZ: {0}, Ambiente: {1}, Versão: {2}, Modelo: {3}.", args));
		}
		// Trailing question marks, spaces, backslashes and slashes are stripped so the caller can
		// append ? and the parameters; abc/? becomes abc.
		char[] trimChars = new char[]
		{
			'?',
			' ',
			'\\',
			'/'
		};
		*sURLConsultaChaveAcesso = webService.m_Endereco.TrimEnd(trimChars);
	}

	/// <summary>
	/// Returns true when opening the file throws any exception and false when it opens and closes.
	/// FileMode.OpenOrCreate creates a missing file, so a missing path counts as available and
	/// leaves an empty file behind.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool mfl(CMDFeEmissaoServico* c, string Arquivo)
	{
		bool result = false;
		try
		{
			new global::System.IO.FileStream(Arquivo, global::System.IO.FileMode.OpenOrCreate).Close();
		}
		catch (global::System.IO.IOException)
		{
			result = true;
		}
		catch (global::System.Exception)
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Polls mfl up to 50 times, sleeping 100 ms after each busy answer, about 5 seconds at most.
	/// It returns false as soon as the file opens, or true if it was still busy on the 50th try;
	/// the count is checked first, so mfl is never called a 51st time.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool mfm(CMDFeEmissaoServico* c, string Arquivo)
	{
		bool result = true;
		int tentativa = 0;
		while (tentativa < 50 && (result = Module1.mfl(c, Arquivo)))
		{
			global::System.Threading.Thread.Sleep(100);
			tentativa++;
		}
		return result;
	}

	/// <summary>
	/// Walks the node depth first and checks every text child: empty text, a leading or trailing
	/// space, or a curly double or single opening quote each throws an exception naming the parent
	/// element and its value. Attributes are visited too, so their text obeys the same rules; a
	/// null node returns at once.
	/// </summary>
	internal unsafe static void mfo(CMDFeEmissaoServico* c, global::System.Xml.XmlNode node)
	{
		if (node != null)
		{
			foreach (global::System.Xml.XmlNode child in node.ChildNodes)
			{
				if (child != null)
				{
					if (child.NodeType == global::System.Xml.XmlNodeType.Text)
					{
						// Checked first so that the index reads below never see an empty string.
						if (child.Value.Length == 0)
						{
							throw new global::System.Exception(string.Format("O elemento deve ser preenchido:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
						}
						if (child.Value[0] == ' ')
						{
							throw new global::System.Exception(string.Format("Não incluir 'espaços' no início ou no final de campos numéricos e alfanuméricos:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
						}
						if (child.Value[child.Value.Length - 1] == ' ')
						{
							throw new global::System.Exception(string.Format("Não incluir 'espaços' no início ou no final de campos numéricos e alfanuméricos:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
						}
						foreach (char caractere in child.Value)
						{
							if ("".IndexOf(caractere) != -1)
							{
								throw new global::System.Exception(string.Format("A MDF-e contém caracteres especiais:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
							}
						}
						if (child.Value.Contains("“"))
						{
							throw new global::System.Exception(string.Format("“ (aspas) não permitido:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
						}
						if (child.Value.Contains("‘"))
						{
							throw new global::System.Exception(string.Format("‘ (sinal de apóstrofo) não permitido:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
						}
					}
					// Recursion happens for every child, not only elements; a text node has no
					// children, so the call returns at once.
					Module1.mfo(c, child);
				}
			}
			if (node.Attributes != null)
			{
				foreach (object item in node.Attributes)
				{
					global::System.Xml.XmlAttribute attribute = (global::System.Xml.XmlAttribute)item;
					Module1.mfo(c, attribute);
				}
			}
		}
	}

	/// <summary>
	/// mfr and mfs both pick the branch record at index m_iIndiceFilial from the table embedded at
	/// offset 3140; mfs then passes that record to ogf.
	/// </summary>
	internal unsafe static CWKDadosDF_MestreNFeFilial* mfr(CMDFeEmissaoServico* c, CWKRadarXMLData ctrl)
	{
		return Module1.ojh((CWKDadosDF_MestreNFe*)((long)c + 3140L), ctrl.m_iIndiceFilial);
	}

	internal unsafe static tagREG_NFE_MESTRENFE_CONTINGENCIA_NFSNFEPS* mfs(CMDFeEmissaoServico* c, CWKRadarXMLData ctrl)
	{
		return Module1.ogf(Module1.ojh((CWKDadosDF_MestreNFe*)((long)c + 3140L), ctrl.m_iIndiceFilial));
	}

	/// <summary>
	/// For each of ControleExecucao, EnviosSefaz and RetornosSefaz it looks the node up, and if
	/// absent appends a new element under the document element and looks it up again, so each ref
	/// output holds what the lookup returns. The order of the three checks fixes the order in which
	/// new elements are appended.
	/// </summary>
	internal static void mfx(CMDFeEmissaoServico* c, global::System.Xml.XmlDocument xmlWKRadarMDFe, ref global::System.Xml.XmlNode node_ControleExecucao, ref global::System.Xml.XmlNode node_EnviosSefaz, ref global::System.Xml.XmlNode node_RetornosSefaz)
	{
		global::System.Xml.XmlNode controleExecucao = Module1.mlb(xmlWKRadarMDFe);
		node_ControleExecucao = controleExecucao;
		if (controleExecucao == null)
		{
			global::System.Xml.XmlElement elementoControle = xmlWKRadarMDFe.CreateElement("ControleExecucao");
			xmlWKRadarMDFe.DocumentElement.AppendChild(elementoControle);
			node_ControleExecucao = Module1.mlb(xmlWKRadarMDFe);
		}
		global::System.Xml.XmlNode enviosSefaz = Module1.mkz(xmlWKRadarMDFe);
		node_EnviosSefaz = enviosSefaz;
		if (enviosSefaz == null)
		{
			global::System.Xml.XmlElement elementoEnvios = xmlWKRadarMDFe.CreateElement("EnviosSefaz");
			xmlWKRadarMDFe.DocumentElement.AppendChild(elementoEnvios);
			node_EnviosSefaz = Module1.mkz(xmlWKRadarMDFe);
		}
		global::System.Xml.XmlNode retornosSefaz = Module1.mla(xmlWKRadarMDFe);
		node_RetornosSefaz = retornosSefaz;
		if (retornosSefaz == null)
		{
			global::System.Xml.XmlElement elementoRetornos = xmlWKRadarMDFe.CreateElement("RetornosSefaz");
			xmlWKRadarMDFe.DocumentElement.AppendChild(elementoRetornos);
			node_RetornosSefaz = Module1.mla(xmlWKRadarMDFe);
		}
	}

	internal unsafe static std.te* mgg(std.th* c, std.te* e)
	{
		*(int*)e = *(int*)c;
		return e;
	}

	/// <summary>
	/// Appends up to _Count characters to a destination treated as 602 bytes, the same capacity mgw
	/// relies on.
	/// </summary>
	internal unsafe static int mgt(a.ts* _Destination, sbyte* _Source, uint _Count)
	{
		return Module1.strncat_s((sbyte*)_Destination, 602U, _Source, _Count);
	}

	/// <summary>
	/// Clears the buffer, then hands at most 601 characters of sIn, converted to ANSI, to mhl,
	/// leaving room for a terminator in 602 bytes; the unmanaged copy is freed right after. A null
	/// string leaves an empty buffer, and either way the buffer is returned.
	/// </summary>
	internal unsafe static sbyte* mgw(string sIn, a.ts* cOut)
	{
		*(sbyte*)cOut = 0;
		if (sIn != null)
		{
			uint length;
			if ((uint)sIn.Length < 601U)
			{
				length = (uint)sIn.Length;
			}
			else
			{
				length = 601U;
			}
			// Truncating before conversion bounds the ANSI text; a 700-character string is cut to
			// 601.
			IntPtr hglobal = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)length));
			void* ansi = hglobal.ToPointer();
			Module1.mhl(cOut, (sbyte*)ansi);
			IntPtr toFree = new IntPtr(ansi);
			Marshal.FreeHGlobal(toFree);
		}
		return (sbyte*)cOut;
	}

	/// <summary>
	/// Handles the element count at offset 8 before the buffer at offset 4. When bit 0 of the
	/// archive word at offset 24 is clear the count goes to nkr; when it is set the count comes
	/// from nkq and mhj is called with it and -1 before mhm moves that many elements.
	/// </summary>
	internal unsafe static void mhc(tu* c, CArchive* archive)
	{
		if ((*(int*)((long)archive + 24L) & 1) == 0)
		{
			Module1.nkr(archive, (uint)(*(int*)((long)c + 8L)));
		}
		else
		{
			uint count = Module1.nkq(archive);
			Module1.mhj(c, (int)count, -1);
		}
		Module1.mhm(archive, (tagREG_NFE_MONTADOCUMENTO_DOCUMENTOPS*)(*(int*)((long)c + 4L)), *(int*)((long)c + 8L));
	}

	/// <summary>
	/// Transfers nCount records of 24 bytes each in the direction chosen by bit 0 of the archive
	/// word at offset 24. A null buffer with a nonzero count throws, and a zero count does nothing
	/// on either branch.
	/// </summary>
	internal unsafe static void mhm(CArchive* ar, tagREG_NFE_MONTADOCUMENTO_DOCUMENTOPS* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			Module1.AfxThrowInvalidArgException();
		}
		if ((*(int*)((long)ar + 24L) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			tagREG_NFE_MONTADOCUMENTO_DOCUMENTOPS* current = pElements;
			if ((uint)nCount > 0U)
			{
				do
				{
					int chunk;
					// 89478485 records times 24 is 2147483640 bytes, the largest multiple of 24
					// below 2^31, so each chunk's byte count fits in a signed 32-bit size.
					if (remaining >= 89478485U)
					{
						chunk = 89478485;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					uint bytes = count * 24U;
					// On this branch each chunk goes to nkp and the pointer advances by the
					// chunk's byte size.
					Module1.nkp(ar, (void*)current, bytes);
					remaining -= count;
					current = (tagREG_NFE_MONTADOCUMENTO_DOCUMENTOPS*)((long)current + bytes);
				}
				while (remaining > 0U);
				return;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			tagREG_NFE_MONTADOCUMENTO_DOCUMENTOPS* current = pElements;
			if ((uint)nCount > 0U)
			{
				do
				{
					int chunk;
					if (remaining >= 89478485U)
					{
						chunk = 89478485;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					uint bytes = count * 24U;
					// A chunk for which nko returns fewer bytes than requested raises
					// AfxThrowArchiveException with 3 and 0, and the loop stops.
					if (Module1.nko(ar, (void*)current, bytes) != bytes)
					{
						Module1.AfxThrowArchiveException(3, 0);
						return;
					}
					remaining -= count;
					current = (tagREG_NFE_MONTADOCUMENTO_DOCUMENTOPS*)((long)current + bytes);
				}
				while (remaining > 0U);
			}
		}
	}

	/// <summary>
	/// Stores the address of e in c's first word and returns c.
	/// </summary>
	internal unsafe static std.tw* mho(std.tw* c, std.dz* e)
	{
		*(int*)c = (int)((UIntPtr)(void*)e);
		return c;
	}

	/// <summary>
	/// Moves the string-like object _Right into c. If the capacity at offset 20 is below 16 the
	/// text lives inline, so size+1 bytes (size at offset 16 plus the terminator) are copied, e.g.
	/// 6 bytes for size 5; otherwise only the pointer in the first word is taken and _Right's is
	/// zeroed. Size and capacity are copied afterwards, then jjz is called on _Right with false and
	/// 0.
	/// </summary>
	internal unsafe static void mhx(std.dz* c, std.dz* _Right)
	{
		if ((uint)(*(int*)((long)_Right + 20L)) < 16U)
		{
			uint size = (uint)(*(int*)((long)_Right + 16L) + 1);
			if (size != 0U)
			{
				// memmove is used because it allows the source and destination ranges to overlap.
				memmove((void*)c, (void*)_Right, size);
			}
		}
		else
		{
			if (c != null)
			{
				*(int*)c = *(int*)_Right;
			}
			*(int*)_Right = 0;
		}
		*(int*)((long)c + 16L) = *(int*)((long)_Right + 16L);
		*(int*)((long)c + 20L) = *(int*)((long)_Right + 20L);
		Module1.jjz(_Right, false, 0U);
	}
}
