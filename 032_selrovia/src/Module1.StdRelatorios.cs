/*
 * Helpers for a tax-report transmission service and for report generators. The two list filters
 * walk the XML files being processed: one makes sure each document has three tracking sections,
 * and the other sorts documents by the return code read from their Reinf elements. Both dispose
 * every remaining item once noj reports true, and both pass failures to kpi. The remaining
 * routines work on raw memory through fixed byte offsets. They cover a vector-like triple of
 * begin, end and capacity words at offsets 0, 4 and 8, string and COM buffers, and filling report
 * layout fields. A maintainer changing a struct layout must keep these offsets in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;

internal unsafe partial class Module1
{
	/// <summary>
	/// Returns the documents that passed, in input order, or null when the list itself is null. noj
	/// is checked again for each item, so once it turns true every later item is disposed and left
	/// out. A document that throws is handed to kpi with code 11 and is also left out.
	/// </summary>
	internal static List<CWKRadarXMLData> kpx(CWKEFDReinfServicoTransmissao* c, List<CWKRadarXMLData> ListaArquivosEmProcessamento)
	{
		if (ListaArquivosEmProcessamento == null)
		{
			return null;
		}
		List<CWKRadarXMLData> list = new List<CWKRadarXMLData>();
		// A null element reaches this branch only when noj is false; it then fails at m_xmlDoc and
		// is caught, and kpi receives that null element.
		foreach (CWKRadarXMLData listaArquivosEmProcessamento in ListaArquivosEmProcessamento)
		{
			if (noj((CAutoRun*)c))
			{
				if (listaArquivosEmProcessamento == null)
				{
					continue;
				}
				((IDisposable)listaArquivosEmProcessamento).Dispose();
			}
			else
			{
				try
				{
					// Set when any of the three sections had to be created, so the file is
					// rewritten only when the document changed.
					bool flag = false;
					XmlNodeList xmlNodeLists = listaArquivosEmProcessamento.m_xmlDoc.GetElementsByTagName("RetornosSefaz");
					// GetElementsByTagName searches the whole document, so a section found at any
					// depth counts as present and nothing is appended.
					if (xmlNodeLists == null || xmlNodeLists.Count == 0)
					{
						XmlElement xmlElement = listaArquivosEmProcessamento.m_xmlDoc.CreateElement("RetornosSefaz");
						listaArquivosEmProcessamento.m_xmlDoc.DocumentElement.AppendChild(xmlElement);
						flag = true;
					}
					XmlNodeList xmlNodeLists1 = listaArquivosEmProcessamento.m_xmlDoc.GetElementsByTagName("EnviosSefaz");
					if (xmlNodeLists1 == null || xmlNodeLists1.Count == 0)
					{
						XmlElement xmlElement1 = listaArquivosEmProcessamento.m_xmlDoc.CreateElement("EnviosSefaz");
						listaArquivosEmProcessamento.m_xmlDoc.DocumentElement.AppendChild(xmlElement1);
						flag = true;
					}
					XmlNodeList xmlNodeLists2 = listaArquivosEmProcessamento.m_xmlDoc.GetElementsByTagName("ControleExecucao");
					if (xmlNodeLists2 == null || xmlNodeLists2.Count == 0)
					{
						XmlElement xmlElement2 = listaArquivosEmProcessamento.m_xmlDoc.CreateElement("ControleExecucao");
						listaArquivosEmProcessamento.m_xmlDoc.DocumentElement.AppendChild(xmlElement2);
						flag = true;
					}
					if (flag)
					{
						// The stream is truncated before Save. Otherwise, if the new XML were
						// shorter than the old content, stale bytes from the old content would
						// remain after it in the file.
						listaArquivosEmProcessamento.m_fsArquivo.SetLength((long)0);
						listaArquivosEmProcessamento.m_xmlDoc.Save(listaArquivosEmProcessamento.m_fsArquivo);
					}
					list.Add(listaArquivosEmProcessamento);
				}
				catch (Exception exception1)
				{
					kpi(c, listaArquivosEmProcessamento, exception1, 11, true);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Keeps only the documents whose return code fits TipoRetorno: 0 for in-process, 1 for
	/// processed, 2 for rejected. Any other code, including a nonzero cdStatus, matches none of the
	/// three. The list must not be null, because it is enumerated directly. As in kpx, once noj is
	/// true every remaining item is disposed.
	/// </summary>
	internal static List<CWKRadarXMLData> kqc(CWKEFDReinfServicoTransmissao* c, List<CWKRadarXMLData> ListaArquivosEmProcessamento, CWKEFDReinfServicoTransmissao.tagTipoRetorno TipoRetorno)
	{
		int i;
		CNFE_TipoXML cNFE_TipoXML;
		List<CWKRadarXMLData> list = new List<CWKRadarXMLData>();
		foreach (CWKRadarXMLData listaArquivosEmProcessamento in ListaArquivosEmProcessamento)
		{
			if (noj((CAutoRun*)c))
			{
				if (listaArquivosEmProcessamento == null)
				{
					continue;
				}
				((IDisposable)listaArquivosEmProcessamento).Dispose();
			}
			else
			{
				try
				{
					XmlNode xmlNodes = kpp(c, listaArquivosEmProcessamento.m_xmlDoc);
					XmlNode xmlNodes1 = kpq(c, listaArquivosEmProcessamento.m_xmlDoc);
					XmlNode xmlNodes2 = kpr(c, listaArquivosEmProcessamento.m_xmlDoc);
					XmlNode xmlNodes3 = kps(c, listaArquivosEmProcessamento.m_xmlDoc);
					// If any of the four nodes from kpp, kpq, kpr or kps is missing, the document
					// is dropped. It is not added to the result and not reported to kpi.
					if (xmlNodes1 != null && xmlNodes2 != null && xmlNodes3 != null && xmlNodes != null)
					{
						// The code defaults to 0, so a document with no usable return element is
						// treated as in-process.
						i = 0;
						IEnumerator enumerators = ((XmlElement)xmlNodes).GetElementsByTagName("Reinf").GetEnumerator();
						try
						{
							while (enumerators.MoveNext())
							{
								XmlNode enumeratorCurrent = (XmlNode)enumerators.Current;
								// The connection object sits at byte offset 452 inside c. kgy
								// reads the element's type and version through it.
								CConexaoWebServiceNFeBase* cConexaoWebServiceNFeBasePointer = (CConexaoWebServiceNFeBase*)((byte*)c + 452);
								cNFE_TipoXML = kgy(cConexaoWebServiceNFeBasePointer, (XmlElement)enumeratorCurrent);
								// The version text has its dots removed and is parsed as a number.
								// For example, "1.05" becomes 105, which is passed on to kbr. Text
								// that does not parse throws, and the handler at the end reports
								// it.
								ushort num = System.Convert.ToUInt16(cNFE_TipoXML.m_Versao.Replace(".", ""));
								// For types 86, 89 and 88, the first element of that type ends the
								// scan. Its cdRetorno is used if present; if it is absent or
								// empty, i stays 0 and the scan still stops.
								if (cNFE_TipoXML.m_iTipo == 86)
								{
									XmlNode xmlNodes4 = nas(listaArquivosEmProcessamento.m_xmlDoc, (XmlElement)enumeratorCurrent, "Reinf", kbr(86, num), "//Reinf:cdRetorno");
									if (xmlNodes4 == null || string.IsNullOrEmpty(xmlNodes4.InnerText))
									{
										break;
									}
									i = System.Convert.ToInt32(xmlNodes4.InnerText);
									break;
								}
								else if (cNFE_TipoXML.m_iTipo == 89)
								{
									XmlNode xmlNodes5 = nas(listaArquivosEmProcessamento.m_xmlDoc, (XmlElement)enumeratorCurrent, "Reinf", kbr(89, num), "//Reinf:cdRetorno");
									if (xmlNodes5 == null || string.IsNullOrEmpty(xmlNodes5.InnerText))
									{
										break;
									}
									i = System.Convert.ToInt32(xmlNodes5.InnerText);
									break;
								}
								else if (cNFE_TipoXML.m_iTipo == 88)
								{
									XmlNode xmlNodes6 = nas(listaArquivosEmProcessamento.m_xmlDoc, (XmlElement)enumeratorCurrent, "Reinf", kbr(88, num), "//Reinf:cdRetorno");
									if (xmlNodes6 == null || string.IsNullOrEmpty(xmlNodes6.InnerText))
									{
										break;
									}
									i = System.Convert.ToInt32(xmlNodes6.InnerText);
									break;
								}
								else if (cNFE_TipoXML.m_iTipo == 87)
								{
									int num1 = 0;
									// Type 87 behaves differently. A missing, empty or zero
									// cdStatus makes the loop move on to the next Reinf element,
									// and only a nonzero status is taken and ends the scan.
									// Elements of any other type are skipped.
									XmlNode xmlNodes7 = nas(listaArquivosEmProcessamento.m_xmlDoc, (XmlElement)enumeratorCurrent, "Reinf", kbr(87, num), "//Reinf:cdStatus");
									if (xmlNodes7 == null || string.IsNullOrEmpty(xmlNodes7.InnerText))
									{
										continue;
									}
									num1 = System.Convert.ToInt32(xmlNodes7.InnerText);
									if (num1 == 0)
									{
										continue;
									}
									i = num1;
									break;
								}
							}
						}
						finally
						{
							IEnumerator enumerators1 = enumerators;
							IDisposable disposable = enumerators1 as IDisposable;
							if (disposable != null)
							{
								disposable.Dispose();
							}
						}
						switch (TipoRetorno)
						{
							case CWKEFDReinfServicoTransmissao.tagTipoRetorno.eTipoRetornoEmProcessamento:
							{
								if (i == 0)
								{
									list.Add(listaArquivosEmProcessamento);
								}
								break;
							}
							case CWKEFDReinfServicoTransmissao.tagTipoRetorno.eTipoRetornoProcessadas:
							{
								if (i == 1)
								{
									list.Add(listaArquivosEmProcessamento);
									break;
								}
								else
								{
									break;
								}
							}
							case CWKEFDReinfServicoTransmissao.tagTipoRetorno.eTipoRetornoRejeitadas:
							{
								if (i != 2)
								{
									break;
								}
								list.Add(listaArquivosEmProcessamento);
								break;
							}
						}
					}
				}
				catch (Exception exception1)
				{
					// kpb receives a one-item range holding the failed document. IndexOf finds its
					// first occurrence, so with duplicate entries the range holds that first copy.
					// kpi then reports the error with code 11.
					kpb(c, ListaArquivosEmProcessamento.GetRange(ListaArquivosEmProcessamento.IndexOf(listaArquivosEmProcessamento), 1));
					kpi(c, listaArquivosEmProcessamento, exception1, 11, true);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Returns the first element of a vector of 8-byte entries, or null when it holds none. The
	/// byte span between begin and end is masked with -8, so a span of 8 returns begin, while a
	/// span of 0 to 7 returns null.
	/// </summary>
	internal static REG_WKDMC* kqj(ia* c)
	{
		int first = *(int*)c;
		if (((*(int*)((byte*)c + 4) - first) & -8) == 0)
		{
			return null;
		}
		return (REG_WKDMC*)first;
	}

	/// <summary>
	/// Copies at most 63 characters of sIn into cOut as ANSI text through kqq. A 100-character
	/// string keeps its first 63. The first byte is zeroed beforehand, so a null sIn leaves cOut as
	/// an empty string.
	/// </summary>
	internal static sbyte* kqo(string sIn, a.id* cOut)
	{
		*(sbyte*)cOut = 0;
		if (sIn != null)
		{
			uint length;
			if ((uint)sIn.Length >= 63)
			{
				length = 63;
			}
			else
			{
				length = (uint)sIn.Length;
			}
			// The temporary unmanaged copy is freed right after kqq, so kqq must not keep the
			// pointer.
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)length));
			sbyte* voidPointer = (sbyte*)intPtr.ToPointer();
			kqq(cOut, voidPointer);
			IntPtr intPtr1 = new IntPtr((void*)voidPointer);
			Marshal.FreeHGlobal(intPtr1);
		}
		return (sbyte*)cOut;
	}

	/// <summary>
	/// Frees the COM task-memory string and nulls the caller's pointer. A repeated call then passes
	/// null, which CoTaskMemFree ignores.
	/// </summary>
	internal static void kqw(sbyte** pT)
	{
		CoTaskMemFree(*pT);
		*pT = null;
	}

	/// <summary>
	/// Frees both owned buffers of the record. bDelete selects nfs instead of CoTaskMemFree, so it
	/// must match how the buffers were allocated. The pointers are nulled and the counts reset even
	/// when a buffer was already null, leaving the record reusable.
	/// </summary>
	internal static void Release(_REG_EFDREINF_RECEPCAO_LOTE_RET_NFSNFEPS* reg, [MarshalAs(UnmanagedType.U1)] bool bDelete)
	{
		sbyte* pszDataHoraProc = reg->pszDataHoraProc;
		if (pszDataHoraProc != null)
		{
			if (!bDelete)
			{
				CoTaskMemFree(pszDataHoraProc);
				reg->pszDataHoraProc = null;
			}
			else
			{
				nfs(pszDataHoraProc);
				reg->pszDataHoraProc = null;
			}
		}
		reg->nNumOcorrencias = 0;
		_REG_MSGOCORRENCIAS_EFDREINF_RECEPCAO_LOTE_RET_NFSNFEPS* num = reg->pxMsgOcorrencias;
		if (num != null)
		{
			if (!bDelete)
			{
				CoTaskMemFree(num);
				reg->pxMsgOcorrencias = null;
			}
			else
			{
				nfs(num);
				reg->pxMsgOcorrencias = null;
			}
		}
		reg->nNumMaxOcorrencias = 0;
	}

	internal static void kqy(ia* c)
	{
		krc((std.ib*)c);
	}

	/// <summary>
	/// Releases a vector of 8-byte elements without running any element cleanup. hvz receives the
	/// capacity in elements, computed from the capacity end at offset 8, not the used end. For
	/// example, begin 0x2000 and capacity end 0x2040 give 0x40 &gt;&gt; 3 = 8. All three words are
	/// then zeroed, which makes a second call a no-op.
	/// </summary>
	internal static void krc(std.ib* c)
	{
		uint num = (uint)(*(int*)c);
		if (num != 0)
		{
			hvz((void*)num, (uint)((int)((uint)(*(int*)((byte*)c + 8)) - num) >> 3), 8);
			*(int*)c = 0;
			*(int*)((byte*)c + 4) = 0;
			*(int*)((byte*)c + 8) = 0;
		}
	}

	/// <summary>
	/// Bit 0 of the word at offset 24 of the archive chooses the direction. When the bit is clear,
	/// nkr receives the length stored at offset 8. When it is set, nkq yields a count that knz
	/// applies to c first. noq then runs on the pointer at offset 4 and the length at offset 8,
	/// reading them after knz has run.
	/// </summary>
	internal static void krf(fk* c, CArchive* A_0)
	{
		if ((*(int*)((byte*)A_0 + 24) & 1) == 0)
		{
			nkr(A_0, (uint)(*(int*)((byte*)c + 8)));
		}
		else
		{
			uint num = nkq(A_0);
			knz(c, (int)num, -1);
		}
		noq(A_0, (void*)(*(int*)((byte*)c + 4)), *(int*)((byte*)c + 8));
	}

	/// <summary>
	/// Writes fixed default values into the WSDL properties block: two ints, then single-byte flags
	/// and a short at offsets 8 to 15. It returns the same pointer so the call can be chained.
	/// </summary>
	internal static CPropriedades_WSDL* krh(CPropriedades_WSDL* cPropriedadesWSDLPointer)
	{
		*(int*)cPropriedadesWSDLPointer = 60000;
		*(int*)((byte*)cPropriedadesWSDLPointer + 4) = 5;
		*((sbyte*)cPropriedadesWSDLPointer + 8) = 1;
		*((sbyte*)cPropriedadesWSDLPointer + 9) = 1;
		*((sbyte*)cPropriedadesWSDLPointer + 10) = 0;
		*((sbyte*)cPropriedadesWSDLPointer + 11) = 1;
		*(short*)((byte*)cPropriedadesWSDLPointer + 12) = 0;
		*((sbyte*)cPropriedadesWSDLPointer + 14) = 0;
		*((sbyte*)cPropriedadesWSDLPointer + 15) = 0;
		return cPropriedadesWSDLPointer;
	}

	/// <summary>
	/// Returns the int in the 4-byte slot at index 98, byte offset 392. kro reads the next slot,
	/// index 99.
	/// </summary>
	internal static int krn(CGeradorRel* c)
	{
		return *(int*)((uint*)c + 98);
	}

	internal static int kro(CGeradorRel* c)
	{
		return *(int*)((uint*)c + 99);
	}

	/// <summary>
	/// Writes the same value to field iCodigo once for each occurrence of that field in the layout,
	/// as counted by nqh. A count of zero or less writes nothing.
	/// </summary>
	internal static void krq(CGeradorRel* c, CWKDFCLay* layout, short iCodigo, sbyte* pPeloValor)
	{
		ushort num = (ushort)iCodigo;
		int num1 = nqh(layout, num);
		if (0 < num1)
		{
			int num2 = num1;
			do
			{
				nqg(layout, num, pPeloValor);
				num2 = num2 - 1;
			}
			while (num2 > 0);
		}
	}

	/// <summary>
	/// Same repetition as krq, but it sets a picture path through nqf instead of a text value.
	/// </summary>
	internal static void krr(CGeradorRel* c, CWKDFCLay* layout, ushort iCodigoCampo, sbyte* pcCaminhoFoto)
	{
		int num = nqh(layout, iCodigoCampo);
		if (0 < num)
		{
			int num1 = num;
			do
			{
				nqf(layout, iCodigoCampo, pcCaminhoFoto);
				num1 = num1 - 1;
			}
			while (num1 > 0);
		}
	}

	/// <summary>
	/// Splits the flat record into the pieces the overload expects. Sub-records and strings are
	/// passed by their byte offsets, and byte and ushort fields are widened to int.
	/// </summary>
	internal static void ksp(CGeradorRelCCe* c, tagREG_GERADANFE_NFSNFEPS* RegGeraDANFE)
	{
		ksp(c, (tagREG_GERADANFE_NFE_NFSNFEPS*)RegGeraDANFE, (tagREG_EVENTONF_PROCEVENTONFE_NFSNFEPS*)((byte*)RegGeraDANFE + 88), (sbyte*)((byte*)RegGeraDANFE + 4164), (sbyte*)((byte*)RegGeraDANFE + 4464), (sbyte*)((byte*)RegGeraDANFE + 5064), (int)(*((byte*)RegGeraDANFE + 4156)), (int)(*(ushort*)((byte*)RegGeraDANFE + 4154)), (int)(*((byte*)RegGeraDANFE + 4157)), (int)(*((byte*)RegGeraDANFE + 4158)));
	}

	/// <summary>
	/// Fills layout fields from the string members in 4-byte slots 100 to 163, taken in order.
	/// Codes 1–12, 100–112, 150–158, 200–216 and 250–262 give 64 codes in total, one per slot. For
	/// example, code 100 is the 13th code, so it reads slot 112. Adding a code means shifting every
	/// later slot index.
	/// </summary>
	internal static void ksu(CGeradorRelCCe* c, CWKDFCLay* layout)
	{
		krq((CGeradorRel*)c, layout, 1, nfp((ATL.cg*)((uint*)c + 100)));
		krq((CGeradorRel*)c, layout, 2, nfp((ATL.cg*)((uint*)c + 101)));
		krq((CGeradorRel*)c, layout, 3, nfp((ATL.cg*)((uint*)c + 102)));
		krq((CGeradorRel*)c, layout, 4, nfp((ATL.cg*)((uint*)c + 103)));
		krq((CGeradorRel*)c, layout, 5, nfp((ATL.cg*)((uint*)c + 104)));
		krq((CGeradorRel*)c, layout, 6, nfp((ATL.cg*)((uint*)c + 105)));
		krq((CGeradorRel*)c, layout, 7, nfp((ATL.cg*)((uint*)c + 106)));
		krq((CGeradorRel*)c, layout, 8, nfp((ATL.cg*)((uint*)c + 107)));
		krq((CGeradorRel*)c, layout, 9, nfp((ATL.cg*)((uint*)c + 108)));
		krq((CGeradorRel*)c, layout, 10, nfp((ATL.cg*)((uint*)c + 109)));
		krq((CGeradorRel*)c, layout, 11, nfp((ATL.cg*)((uint*)c + 110)));
		krq((CGeradorRel*)c, layout, 12, nfp((ATL.cg*)((uint*)c + 111)));
		krq((CGeradorRel*)c, layout, 100, nfp((ATL.cg*)((uint*)c + 112)));
		krq((CGeradorRel*)c, layout, 101, nfp((ATL.cg*)((uint*)c + 113)));
		krq((CGeradorRel*)c, layout, 102, nfp((ATL.cg*)((uint*)c + 114)));
		krq((CGeradorRel*)c, layout, 103, nfp((ATL.cg*)((uint*)c + 115)));
		krq((CGeradorRel*)c, layout, 104, nfp((ATL.cg*)((uint*)c + 116)));
		krq((CGeradorRel*)c, layout, 105, nfp((ATL.cg*)((uint*)c + 117)));
		krq((CGeradorRel*)c, layout, 106, nfp((ATL.cg*)((uint*)c + 118)));
		krq((CGeradorRel*)c, layout, 107, nfp((ATL.cg*)((uint*)c + 119)));
		krq((CGeradorRel*)c, layout, 108, nfp((ATL.cg*)((uint*)c + 120)));
		krq((CGeradorRel*)c, layout, 109, nfp((ATL.cg*)((uint*)c + 121)));
		krq((CGeradorRel*)c, layout, 110, nfp((ATL.cg*)((uint*)c + 122)));
		krq((CGeradorRel*)c, layout, 111, nfp((ATL.cg*)((uint*)c + 123)));
		krq((CGeradorRel*)c, layout, 112, nfp((ATL.cg*)((uint*)c + 124)));
		krq((CGeradorRel*)c, layout, 150, nfp((ATL.cg*)((uint*)c + 125)));
		krq((CGeradorRel*)c, layout, 151, nfp((ATL.cg*)((uint*)c + 126)));
		krq((CGeradorRel*)c, layout, 152, nfp((ATL.cg*)((uint*)c + 127)));
		krq((CGeradorRel*)c, layout, 153, nfp((ATL.cg*)((uint*)c + 128)));
		krq((CGeradorRel*)c, layout, 154, nfp((ATL.cg*)((uint*)c + 129)));
		krq((CGeradorRel*)c, layout, 155, nfp((ATL.cg*)((uint*)c + 130)));
		krq((CGeradorRel*)c, layout, 156, nfp((ATL.cg*)((uint*)c + 131)));
		krq((CGeradorRel*)c, layout, 157, nfp((ATL.cg*)((uint*)c + 132)));
		krq((CGeradorRel*)c, layout, 158, nfp((ATL.cg*)((uint*)c + 133)));
		krq((CGeradorRel*)c, layout, 200, nfp((ATL.cg*)((uint*)c + 134)));
		krq((CGeradorRel*)c, layout, 201, nfp((ATL.cg*)((uint*)c + 135)));
		krq((CGeradorRel*)c, layout, 202, nfp((ATL.cg*)((uint*)c + 136)));
		krq((CGeradorRel*)c, layout, 203, nfp((ATL.cg*)((uint*)c + 137)));
		krq((CGeradorRel*)c, layout, 204, nfp((ATL.cg*)((uint*)c + 138)));
		krq((CGeradorRel*)c, layout, 205, nfp((ATL.cg*)((uint*)c + 139)));
		krq((CGeradorRel*)c, layout, 206, nfp((ATL.cg*)((uint*)c + 140)));
		krq((CGeradorRel*)c, layout, 207, nfp((ATL.cg*)((uint*)c + 141)));
		krq((CGeradorRel*)c, layout, 208, nfp((ATL.cg*)((uint*)c + 142)));
		krq((CGeradorRel*)c, layout, 209, nfp((ATL.cg*)((uint*)c + 143)));
		krq((CGeradorRel*)c, layout, 210, nfp((ATL.cg*)((uint*)c + 144)));
		krq((CGeradorRel*)c, layout, 211, nfp((ATL.cg*)((uint*)c + 145)));
		krq((CGeradorRel*)c, layout, 212, nfp((ATL.cg*)((uint*)c + 146)));
		krq((CGeradorRel*)c, layout, 213, nfp((ATL.cg*)((uint*)c + 147)));
		krq((CGeradorRel*)c, layout, 214, nfp((ATL.cg*)((uint*)c + 148)));
		krq((CGeradorRel*)c, layout, 215, nfp((ATL.cg*)((uint*)c + 149)));
		krq((CGeradorRel*)c, layout, 216, nfp((ATL.cg*)((uint*)c + 150)));
		krq((CGeradorRel*)c, layout, 250, nfp((ATL.cg*)((uint*)c + 151)));
		krq((CGeradorRel*)c, layout, 251, nfp((ATL.cg*)((uint*)c + 152)));
		krq((CGeradorRel*)c, layout, 252, nfp((ATL.cg*)((uint*)c + 153)));
		krq((CGeradorRel*)c, layout, 253, nfp((ATL.cg*)((uint*)c + 154)));
		krq((CGeradorRel*)c, layout, 254, nfp((ATL.cg*)((uint*)c + 155)));
		krq((CGeradorRel*)c, layout, 255, nfp((ATL.cg*)((uint*)c + 156)));
		krq((CGeradorRel*)c, layout, 256, nfp((ATL.cg*)((uint*)c + 157)));
		krq((CGeradorRel*)c, layout, 257, nfp((ATL.cg*)((uint*)c + 158)));
		krq((CGeradorRel*)c, layout, 258, nfp((ATL.cg*)((uint*)c + 159)));
		krq((CGeradorRel*)c, layout, 259, nfp((ATL.cg*)((uint*)c + 160)));
		krq((CGeradorRel*)c, layout, 260, nfp((ATL.cg*)((uint*)c + 161)));
		krq((CGeradorRel*)c, layout, 261, nfp((ATL.cg*)((uint*)c + 162)));
		krq((CGeradorRel*)c, layout, 262, nfp((ATL.cg*)((uint*)c + 163)));
	}

	/// <summary>
	/// Destroys the string member at byte offset 4 of one field entry.
	/// </summary>
	internal static void ksv(CGeradorRelDAMDFECampoDocFiscal* c)
	{
		nfr((ATL.v*)((uint*)c + 1));
	}

	internal static void ksz(iz* c)
	{
		ktv((std.ja*)c);
	}

	/// <summary>
	/// Destroys every 8-byte entry in turn by cleaning up the member at offset 4 of each, then
	/// frees the buffer by its capacity and zeroes the triple. Nothing is done when begin is null.
	/// </summary>
	internal static void ktv(std.ja* c)
	{
		CGeradorRelDAMDFECampoDocFiscal* voidPointer;
		uint num = (uint)(*(int*)c);
		if (num != 0)
		{
			CGeradorRelDAMDFECampoDocFiscal* cGeradorRelDAMDFECampoDocFiscalPointer = (CGeradorRelDAMDFECampoDocFiscal*)(*(int*)((byte*)c + 4));
			voidPointer = (CGeradorRelDAMDFECampoDocFiscal*)num;
			if (voidPointer != cGeradorRelDAMDFECampoDocFiscalPointer)
			{
				do
				{
					nfr((ATL.v*)((byte*)voidPointer + 4));
					voidPointer = (CGeradorRelDAMDFECampoDocFiscal*)((byte*)voidPointer + 8);
				}
				while (voidPointer != cGeradorRelDAMDFECampoDocFiscalPointer);
			}
			num = (uint)(*(int*)c);
			hvz((void*)num, (uint)((int)((uint)(*(int*)((byte*)c + 8)) - num) >> 3), 8);
			*(int*)c = 0;
			*(int*)((byte*)c + 4) = 0;
			*(int*)((byte*)c + 8) = 0;
		}
	}

	/// <summary>
	/// Clears the entries but keeps the buffer: each member is cleaned up and end is set back to
	/// begin, so the capacity stays allocated.
	/// </summary>
	internal static void ktw(std.ja* c)
	{
		CGeradorRelDAMDFECampoDocFiscal* cGeradorRelDAMDFECampoDocFiscalPointer = (CGeradorRelDAMDFECampoDocFiscal*)(*(int*)((byte*)c + 4));
		for (CGeradorRelDAMDFECampoDocFiscal* voidPointer = (CGeradorRelDAMDFECampoDocFiscal*)(*(int*)c); voidPointer != cGeradorRelDAMDFECampoDocFiscalPointer; voidPointer = (CGeradorRelDAMDFECampoDocFiscal*)((byte*)voidPointer + 8))
		{
			nfr((ATL.v*)((byte*)voidPointer + 4));
		}
		*(int*)((byte*)c + 4) = *(int*)c;
	}

	/// <summary>
	/// Runs only when there is spare capacity, that is when end differs from the capacity end. An
	/// empty vector is released entirely through ktv. Otherwise kub receives the current element
	/// count, for example (0x1030 - 0x1000) &gt;&gt; 3 = 6.
	/// </summary>
	internal static void kty(std.ja* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (*(int*)((byte*)c + 8) != (int)num)
		{
			uint num1 = (uint)(*(int*)c);
			if ((byte)((num1 == num ? 1 : 0)) != 0)
			{
				ktv(c);
			}
			else
			{
				kub(c, (uint)((int)(num - num1) >> 3));
			}
		}
	}

	internal static void kuh(je* c)
	{
		kuk((std.jf*)c);
	}

	/// <summary>
	/// Same release as krc, but for 4-byte elements, so both the shift and the size passed to hvz
	/// use 4.
	/// </summary>
	internal static void kuk(std.jf* c)
	{
		uint num = (uint)(*(int*)c);
		if (num != 0)
		{
			hvz((void*)num, (uint)((int)((uint)(*(int*)((byte*)c + 8)) - num) >> 2), 4);
			*(int*)c = 0;
			*(int*)((byte*)c + 4) = 0;
			*(int*)((byte*)c + 8) = 0;
		}
	}

	internal static void kul(CGeradorRelDANFECampoItem* c)
	{
		nfr((ATL.v*)((uint*)c + 1));
	}

	internal static void kun(jj* c)
	{
		kvn((std.jk*)c);
	}

	/// <summary>
	/// Returns the character code 49 ('1') as soon as any character from '1' to '9' appears, and 50
	/// ('2') otherwise. Returning 50 covers an empty string and one made only of zeros or
	/// non-digits. For example, "0.05" returns 49 at index 3, while "000" returns 50.
	/// </summary>
	internal static sbyte kuz(CGeradorRelDANFE* c, ATL.v* sValor)
	{
		int num = 0;
		if (0 < nge((ATL.cg*)sValor))
		{
			while (ngc((ATL.cg*)sValor, num) < 49 || ngc((ATL.cg*)sValor, num) > 57)
			{
				num = num + 1;
				if (num >= nge((ATL.cg*)sValor))
				{
					return 50;
				}
			}
			return 49;
		}
		return 50;
	}

	/// <summary>
	/// Hands the pointer in the first word to kvq, but only when it is nonzero.
	/// </summary>
	internal static void kvm(std.jl* c)
	{
		int num = *(int*)c;
		if (num != 0)
		{
			kvq((std.jm*)c, num);
		}
	}

	/// <summary>
	/// Same teardown as ktv, applied to the DANFE item vector: each item's member at offset 4 is
	/// cleaned up, then the buffer is freed and the triple zeroed.
	/// </summary>
	internal static void kvn(std.jk* c)
	{
		CGeradorRelDANFECampoItem* voidPointer;
		uint num = (uint)(*(int*)c);
		if (num != 0)
		{
			CGeradorRelDANFECampoItem* cGeradorRelDANFECampoItemPointer = (CGeradorRelDANFECampoItem*)(*(int*)((byte*)c + 4));
			voidPointer = (CGeradorRelDANFECampoItem*)num;
			if (voidPointer != cGeradorRelDANFECampoItemPointer)
			{
				do
				{
					nfr((ATL.v*)((byte*)voidPointer + 4));
					voidPointer = (CGeradorRelDANFECampoItem*)((byte*)voidPointer + 8);
				}
				while (voidPointer != cGeradorRelDANFECampoItemPointer);
			}
			num = (uint)(*(int*)c);
			hvz((void*)num, (uint)((int)((uint)(*(int*)((byte*)c + 8)) - num) >> 3), 8);
			*(int*)c = 0;
			*(int*)((byte*)c + 4) = 0;
			*(int*)((byte*)c + 8) = 0;
		}
	}

	/// <summary>
	/// Appends a copy of _Val at the end, growing by one through kvr when end has reached the
	/// capacity end. When _Val points into the vector itself, its index is saved before kvr might
	/// move the buffer, and the source is rebuilt from the new begin. For example, _Val at 0x1010
	/// with begin at 0x1000 is index 2; after a move to 0x3000 the copy is taken from 0x3010.
	/// </summary>
	internal static void kvo(std.jk* c, CGeradorRelDANFECampoItem* _Val)
	{
		uint end = (uint)(*(int*)((byte*)c + 4));
		if ((uint)_Val < end && (uint)(*(int*)c) <= (uint)_Val)
		{
			uint num = (uint)((int)((uint)_Val - (uint)(*(int*)c)) >> 3);
			if ((int)end == *(int*)((byte*)c + 8))
			{
				kvr(c, 1);
			}
			kvx((std.jo*)c, *(int*)((byte*)c + 4), (int)(num * 8) + *(int*)c);
			*(int*)((byte*)c + 4) = *(int*)((byte*)c + 4) + 8;
		}
		else
		{
			if ((int)end == *(int*)((byte*)c + 8))
			{
				kvr(c, 1);
			}
			kvy((std.jo*)c, *(int*)((byte*)c + 4), _Val);
			*(int*)((byte*)c + 4) = *(int*)((byte*)c + 4) + 8;
		}
	}

	/// <summary>
	/// Clears the DANFE items the same way ktw does: each member is cleaned up and end is reset to
	/// begin, keeping the capacity.
	/// </summary>
	internal static void kvt(std.jk* c)
	{
		CGeradorRelDANFECampoItem* cGeradorRelDANFECampoItemPointer = (CGeradorRelDANFECampoItem*)(*(int*)((byte*)c + 4));
		for (CGeradorRelDANFECampoItem* voidPointer = (CGeradorRelDANFECampoItem*)(*(int*)c); voidPointer != cGeradorRelDANFECampoItemPointer; voidPointer = (CGeradorRelDANFECampoItem*)((byte*)voidPointer + 8))
		{
			nfr((ATL.v*)((byte*)voidPointer + 4));
		}
		*(int*)((byte*)c + 4) = *(int*)c;
	}

	/// <summary>
	/// Same capacity trim as kty: an empty vector is released through kvn, otherwise kvv receives
	/// the element count.
	/// </summary>
	internal static void kvu(std.jk* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (*(int*)((byte*)c + 8) != (int)num)
		{
			uint num1 = (uint)(*(int*)c);
			if ((byte)((num1 == num ? 1 : 0)) != 0)
			{
				kvn(c);
			}
			else
			{
				kvv(c, (uint)((int)(num - num1) >> 3));
			}
		}
	}

	/// <summary>
	/// Always returns a one-element array with a fixed code, whatever c holds.
	/// </summary>
	internal static string[] kwd(CConexaoEncantado* c)
	{
		return new string[] { "A0000" };
	}

	/// <summary>
	/// Always returns the same fixed path of element names.
	/// </summary>
	internal static string kwe(CConexaoEncantado* c)
	{
		return "tcDeclaracaoPrestacaoServico/InfDeclaracaoPrestacaoServico/Rps/IdentificacaoRps";
	}

	/// <summary>
	/// Returns 0 without reading the file or filling RegNFSeStatus.
	/// </summary>
	internal static int kwg(CConexaoD2TIBase* c, string sArquivo, tagREG_STATUS_NFSE_NFPS* RegNFSeStatus)
	{
		return 0;
	}

	/// <summary>
	/// Does nothing, so the header element is left unchanged.
	/// </summary>
	internal static void kwh(CConexaoBalsas* c, XmlElement eCabec)
	{
	}

	/// <summary>
	/// Also does nothing; the lot element and number are ignored.
	/// </summary>
	internal static void kwi(CConexaoBalsas* c, XmlElement eLote, string sNumLote)
	{
	}

	/// <summary>
	/// Always returns an empty string.
	/// </summary>
	internal static string kwj(CConexaoBalsas* c)
	{
		return "";
	}

	/// <summary>
	/// Frees the buffer whose pointer is at offset 4 through mdz when it is nonzero. The pointer is
	/// not cleared afterwards, so the owner must not call this twice.
	/// </summary>
	internal static void kxa(std.kb* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	/// <summary>
	/// Same release as kxa, for a different type; the routines that follow repeat it for further
	/// types.
	/// </summary>
	internal static void kxb(std.kc* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxc(std.kd* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxd(std.ke* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxe(std.kf* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxf(std.kg* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxg(std.kh* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxh(std.ki* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxi(std.kj* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxj(std.kk* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxk(std.kl* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxl(std.km* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxm(std.kn* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxn(std.ko* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxo(std.kp* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxp(std.kq* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxq(std.kr* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxr(std.ks* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxs(std.kt* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxt(std.ku* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxu(std.kv* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxv(std.kw* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxw(std.kx* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxx(std.ky* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxy(std.kz* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kxz(std.la* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kya(std.lb* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kyb(std.lc* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kyc(std.ld* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kyd(std.le* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kye(std.lf* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kyf(std.lg* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	/// <summary>
	/// Same release as kxa; like the others, it leaves the pointer at offset 4 in place.
	/// </summary>
	internal static void kyg(std.lh* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}

	internal static void kyh(std.li* c)
	{
		uint num = (uint)(*(int*)((byte*)c + 4));
		if (num != 0)
		{
			mdz((void*)num);
		}
	}
}
