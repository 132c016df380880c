/*
 * Provides fixed-size block transfer of record arrays through an MFC archive, a few raw memory and
 * buffer helpers, and the file handling of an EFD-Reinf transmission service. ListNewFiles
 * collects EFDREINF*.xml files from a folder into CWKRadarXMLData records, and ValidateFiles and
 * MoveToProcessing each take such a list as input. ValidateFiles checks the encoding, structure
 * and text of each file and reports failures through kpi. MoveToProcessing stamps each file with a
 * ControleDuplicidadeEmProcessamento marker, which ValidateFiles later rejects, and then moves it
 * to another folder. The folder paths come from the settings object at byte offset 896 of the
 * service, and CheckEventRaised keeps its tick count at offset 428.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Text;

internal partial class Module1
{
    /// <summary>
    /// The low bit of the int at this byte offset inside the archive chooses the branch in each
    /// SerializeElements overload. When the bit is set, the byte count of every chunk is checked.
    /// </summary>
    private const int ArchiveModeOffset = 24;
    /// <summary>
    /// Passed to AfxThrowArchiveException when a chunk comes back short; this is the end-of-file
    /// cause in MFC's CArchiveException.
    /// </summary>
    private const int ArchiveEndOfFile = 3;

    /// <summary>
    /// GetStatusDescription turns codes 11 to 15 into text. ValidateFiles reports every rejected
    /// file with code 11.
    /// </summary>
    private const int STATUS_REINF_CAD_ERRO_ESTRUTURA = 11;
    private const int STATUS_REINF_CAD_ERRO_XML_VALIDACAO = 12;
    private const int STATUS_REINF_CAD_ERRO_XML_ASSINATURA = 13;
    private const int STATUS_REINF_CAD_ERRO_SALVAR = 14;
    private const int STATUS_REINF_CAD_ERRO_ENVIO = 15;

    /// <summary>
    /// Moves nCount records of 552 bytes each through the archive in chunks. nMaxCount is
    /// 3,890,368, so one chunk is at most 2,147,483,136 bytes and the byte count stays within
    /// int.MaxValue. For example, nCount = 10 moves one chunk of 5,520 bytes. A zero count moves
    /// nothing, and a null array with a nonzero count is rejected first.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, tagREG_EVENTOCT_DETEVENTO_CCE_INFCORRECAO_NFSNFEPS* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        const uint nElementSize = 552;
        const uint nMaxCount = (uint)int.MaxValue / nElementSize;
        uint dwSize = (uint)nCount;
        byte* pData = (byte*)pElements;
        // Bit clear: each chunk goes to nkp and its result is not checked.
        if ((*(int*)((byte*)ar + ArchiveModeOffset) & 1) == 0)
        {
            while (dwSize > 0)
            {
                uint dwCount = dwSize >= nMaxCount ? nMaxCount : dwSize;
                uint nByteCount = dwCount * nElementSize;
                nkp(ar, pData, nByteCount);
                dwSize -= dwCount;
                pData += nByteCount;
            }
        }
        else
        {
            while (dwSize > 0)
            {
                // Splits the transfer so that no single read exceeds the allowed byte limit.
                uint dwCount = dwSize >= nMaxCount ? nMaxCount : dwSize;
                uint nByteCount = dwCount * nElementSize;
                // If nko reports fewer bytes than requested, an end-of-file archive exception is
                // raised and no further chunks are attempted.
                if (nko(ar, pData, nByteCount) != nByteCount)
                {
                    AfxThrowArchiveException(ArchiveEndOfFile, 0);
                    return;
                }
                dwSize -= dwCount;
                pData += nByteCount;
            }
        }
    }

    /// <summary>
    /// Same chunked transfer for 1,536-byte records, where nMaxCount is 1,398,101. For example, 3
    /// records give a single 4,608-byte chunk.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, tagREG_CTECONSULTACT_RET_PROTCTE_NFSNFEPS* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        const uint nElementSize = 1536;
        const uint nMaxCount = (uint)int.MaxValue / nElementSize;
        uint dwSize = (uint)nCount;
        byte* pData = (byte*)pElements;
        if ((*(int*)((byte*)ar + ArchiveModeOffset) & 1) == 0)
        {
            while (dwSize > 0)
            {
                uint dwCount = dwSize >= nMaxCount ? nMaxCount : dwSize;
                uint nByteCount = dwCount * nElementSize;
                nkp(ar, pData, nByteCount);
                dwSize -= dwCount;
                pData += nByteCount;
            }
        }
        else
        {
            while (dwSize > 0)
            {
                // Splits the transfer so that no single read exceeds the allowed byte limit.
                uint dwCount = dwSize >= nMaxCount ? nMaxCount : dwSize;
                uint nByteCount = dwCount * nElementSize;
                if (nko(ar, pData, nByteCount) != nByteCount)
                {
                    AfxThrowArchiveException(ArchiveEndOfFile, 0);
                    return;
                }
                dwSize -= dwCount;
                pData += nByteCount;
            }
        }
    }

    /// <summary>
    /// Same chunked transfer for 952-byte records, where nMaxCount is 2,255,760 and a full chunk is
    /// 2,147,483,520 bytes.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, tagREG_CTECONSULTACT_RET_RETCANCCTE_NFSNFEPS* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        const uint nElementSize = 952;
        const uint nMaxCount = (uint)int.MaxValue / nElementSize;
        uint dwSize = (uint)nCount;
        byte* pData = (byte*)pElements;
        if ((*(int*)((byte*)ar + ArchiveModeOffset) & 1) == 0)
        {
            while (dwSize > 0)
            {
                uint dwCount = dwSize >= nMaxCount ? nMaxCount : dwSize;
                uint nByteCount = dwCount * nElementSize;
                nkp(ar, pData, nByteCount);
                dwSize -= dwCount;
                pData += nByteCount;
            }
        }
        else
        {
            while (dwSize > 0)
            {
                // Splits the transfer so that no single read exceeds the allowed byte limit.
                uint dwCount = dwSize >= nMaxCount ? nMaxCount : dwSize;
                uint nByteCount = dwCount * nElementSize;
                if (nko(ar, pData, nByteCount) != nByteCount)
                {
                    AfxThrowArchiveException(ArchiveEndOfFile, 0);
                    return;
                }
                dwSize -= dwCount;
                pData += nByteCount;
            }
        }
    }

    /// <summary>
    /// Same chunked transfer for 6,904-byte records, where nMaxCount is 311,049 and a full chunk is
    /// 2,147,482,296 bytes.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, tagREG_NFECONSULTACADASTRO_INFOCAD_NFSNFEPS* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        const uint nElementSize = 6904;
        const uint nMaxCount = (uint)int.MaxValue / nElementSize;
        uint dwSize = (uint)nCount;
        byte* pData = (byte*)pElements;
        if ((*(int*)((byte*)ar + ArchiveModeOffset) & 1) == 0)
        {
            while (dwSize > 0)
            {
                uint dwCount = dwSize >= nMaxCount ? nMaxCount : dwSize;
                uint nByteCount = dwCount * nElementSize;
                nkp(ar, pData, nByteCount);
                dwSize -= dwCount;
                pData += nByteCount;
            }
        }
        else
        {
            while (dwSize > 0)
            {
                // Splits the transfer so that no single read exceeds the allowed byte limit.
                uint dwCount = dwSize >= nMaxCount ? nMaxCount : dwSize;
                uint nByteCount = dwCount * nElementSize;
                if (nko(ar, pData, nByteCount) != nByteCount)
                {
                    AfxThrowArchiveException(ArchiveEndOfFile, 0);
                    return;
                }
                dwSize -= dwCount;
                pData += nByteCount;
            }
        }
    }

    /// <summary>
    /// The byte count is _Last minus _First, narrowed to int and then to uint. memmove allows
    /// overlapping ranges. The return value points just past the last byte written, so copies can
    /// be chained; equal pointers copy nothing and return _Dest.
    /// </summary>
    internal static unsafe byte* CopyBytes(byte* _First, byte* _Last, byte* _Dest)
    {
        uint _Count = (uint)(int)(_Last - _First);
        memmove(_Dest, _First, _Count);
        return _Dest + _Count;
    }

    internal static unsafe void DestroyObject(CObject* c)
    {
    }

    /// <summary>
    /// Reads two ints at offsets 0 and 4 as the first and last pointers. It returns the first
    /// pointer only when the range is non-empty; otherwise it returns null, even when the first
    /// pointer is nonzero.
    /// </summary>
    internal static unsafe byte* GetBufferData(fh* c)
    {
        uint _Myfirst = (uint)(*(int*)c);
        int _Mylast = *(int*)((byte*)c + 4);
        uint _Result;
        if (_Mylast - (int)_Myfirst != 0)
        {
            _Result = _Myfirst;
        }
        else
        {
            _Result = 0;
        }
        return (byte*)_Result;
    }

    /// <summary>
    /// Reinterprets the buffer as std.go and relies on the three-slot layout that TidyBuffer reads.
    /// </summary>
    internal static unsafe void DestroyBuffer(fh* c)
    {
        Module1.TidyBuffer((std.go*)c);
    }

    /// <summary>
    /// Frees the block through hvz, passing the span from the start slot to the end slot at offset
    /// 8. It then zeroes all three slots, so a second call sees a zero pointer and does nothing.
    /// </summary>
    internal static unsafe void TidyBuffer(std.go* c)
    {
        uint _Myptr = (uint)(*(int*)c);
        if (_Myptr != 0)
        {
            uint _Myend = (uint)(*(int*)((byte*)c + 8));
            hvz(_Myptr, _Myend - _Myptr, 1u);
            *(int*)c = 0;
            *(int*)((byte*)c + 4) = 0;
            *(int*)((byte*)c + 8) = 0;
        }
    }

    /// <summary>
    /// Reads four int flags in slots 0 to 3; each guards the pointer four slots later (flag 0
    /// guards slot 4, and so on). A pointer is passed to CoTaskMemFree only when both its flag and
    /// the pointer are nonzero. The slots are not reset afterwards.
    /// </summary>
    internal static unsafe void ALVIRO_FREE_ARRAY_WEBSERVICE(tagREG_MESTRE_ARRAY_WEBSERVICE_NFSNFEPS* pReg)
    {
        int* pFields = (int*)pReg;
        if (pFields[0] != 0)
        {
            uint t = (uint)pFields[4];
            if (t != 0)
            {
                CoTaskMemFree(t);
            }
        }
        if (pFields[1] != 0)
        {
            uint s = (uint)pFields[5];
            if (s != 0)
            {
                CoTaskMemFree(s);
            }
        }
        if (pFields[2] != 0)
        {
            uint u = (uint)pFields[6];
            if (u != 0)
            {
                CoTaskMemFree(u);
            }
        }
        if (pFields[3] != 0)
        {
            uint kk = (uint)pFields[7];
            if (kk != 0)
            {
                CoTaskMemFree(kk);
            }
        }
    }

    /// <summary>
    /// Calls the ANSI CreateDirectoryA, which returns nonzero on success and zero on failure.
    /// </summary>
    internal static unsafe int CreateDirectory(sbyte* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        return CreateDirectoryA(lpPathName, lpSecurityAttributes);
    }

    /// <summary>
    /// Zero bytes returns 0 before any pointer is checked, so null pointers pass in that case. A
    /// null destination or source sets errno to 22 (EINVAL) and returns 22. A destination smaller
    /// than the source returns 34 (ERANGE); for example, 8 bytes of room for 10 bytes of source.
    /// None of the error cases copy anything.
    /// </summary>
    internal static unsafe int MemmoveSafe(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return (0);
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return (0);
    }

    /// <summary>
    /// Always writes 1000 into *iIntervalo and returns 0.
    /// </summary>
    internal static unsafe int GetIntervalo(CWKEFDReinfServicoTransmissao* c, int* iIntervalo)
    {
        *iIntervalo = 1000;
        return (0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CanProcess(CWKEFDReinfServicoTransmissao* c)
    {
        return (true);
    }

    /// <summary>
    /// First asks noe about the notification object at offset 432. A nonzero result is returned at
    /// once, with *bEventoGerado left as noe set it. Otherwise, if no event came, five minutes
    /// (300,000 ms) measured from the tick stored at offset 428 also set the flag. For example,
    /// stored 1,000,000 and now 1,300,000 give exactly 300,000, so the flag becomes true. This
    /// method writes the stored tick only in the wraparound case.
    /// </summary>
    internal static unsafe int CheckEventRaised(CWKEFDReinfServicoTransmissao* c, bool* bEventoGerado)
    {
        int nRetVal = noe((CWKChangeNotificationEvent*)((byte*)c + 432), bEventoGerado);
        if (nRetVal != 0)
        {
            return nRetVal;
        }
        int* pTickTime = (int*)((byte*)c + 428);
        uint dwCurrentTime = GetTickCount();
        // GetTickCount wraps to zero after about 49.7 days. A current value below the stored one
        // is treated as a wrap, and the stored tick restarts from now.
        if (dwCurrentTime < (uint)*pTickTime)
        {
            *pTickTime = (int)dwCurrentTime;
        }
        if (!*bEventoGerado && (uint)((int)dwCurrentTime - *pTickTime) >= 300000u)
        {
            *bEventoGerado = true;
        }
        return (0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPaused(CWKEFDReinfServicoTransmissao* c)
    {
        return (false);
    }

    /// <summary>
    /// Always returns the constant 39.
    /// </summary>
    internal static unsafe uint GetServiceType(CWKEFDReinfServicoTransmissao* c)
    {
        return (39u);
    }

    internal static unsafe void DestroyList(hy* c)
    {
        Module1.kqf((std.hz*)c);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFileLocked(CWKEFDReinfServicoTransmissao* c, string Arquivo)
    {
        bool bHasError = false;
        try
        {
            FileStream Writer = new FileStream(Arquivo, FileMode.OpenOrCreate);
            Writer.Close();
        }
        catch(IOException)
        {
            bHasError = true;
        }
        catch(Exception)
        {
            bHasError = true;
        }
        return (bHasError);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFileLockedAfterRetries(CWKEFDReinfServicoTransmissao* c, string Arquivo)
    {
        bool bHasError = true;
        int i = 0;
        while(i < 50)
        {
            bHasError = Module1.IsFileLocked(c, Arquivo);
            if(bHasError)
            {
                Thread.Sleep(100);
            }
            i++;
            if(bHasError == false)
            {
                break;
            }
        }
        return (bHasError);
    }

    /// <summary>
    /// Moves fi, under the same name, into the folder given by nmt on the settings at offset 896,
    /// and writes a .log file beside it. Any exception ends the method silently, and the steps
    /// after the failing one are skipped.
    /// </summary>
    internal static unsafe void MoveFileWithLog(CWKEFDReinfServicoTransmissao* c, FileInfo fi, string sComentarioPequeno, string sComentario)
    {
        StreamWriter Writer = null;
        try
        {
            string sPathDest = new string(nfp((ATL.cg*)(nmt((CWKDadosDF_DiretoriosReinf*)((byte*)c + 896)))));
            sPathDest = Path.Combine(sPathDest, fi.Name);
            string sTmpFile = sPathDest + ".log";
            if(File.Exists(sPathDest) == true)
            {
                string sBackupFile = sPathDest;
                int iCount = 0;
                // ChangeExtension swaps only the last extension. For example, A.xml becomes
                // A.xml.ant.0, then A.xml.ant.1, A.xml.ant.2 and so on; the first name actually
                // tested is .ant.1. The old target then moves there, and its log becomes
                // A.xml.ant.1.log.
                sBackupFile = sPathDest + ".ant." + "0";
                do
                {
                    iCount=iCount + 1;
                    sBackupFile = Path.ChangeExtension(sBackupFile, iCount.ToString());
                }
                while(File.Exists(sBackupFile));
                File.Move(sPathDest, sBackupFile);
                if(File.Exists(sTmpFile) == true)
                {
                    string sTmpLogFileBak = string.Format("{0}" + ".log", sBackupFile);
                    File.Move(sTmpFile, sTmpLogFileBak);
                }
            }
            File.Move(fi.FullName, sPathDest);
            // CRLF is turned into LF first so that the second replacement gives every line exactly
            // one CRLF, instead of CR CR LF for lines that already had one.
            string sComentarioTratado = sComentario.Replace("\r\n", "\n");
            sComentarioTratado = sComentarioTratado.Replace("\n", "\r\n");
            // CreateText overwrites any log already at this path. The log holds the short comment,
            // a blank line and the full comment.
            Writer = File.CreateText(sTmpFile);
            Writer.WriteLine(sComentarioPequeno);
            Writer.WriteLine("");
            Writer.WriteLine(sComentarioTratado);
        }
        catch (Exception)
        {
        }
        finally
        {
            if(Writer != null)
            {
                Writer.Dispose();
            }
        }
    }

    /// <summary>
    /// Walks every child node recursively and checks only text nodes. Attributes are passed back
    /// into this method, so their text children are checked too. The first violation throws an
    /// Exception whose message shows the parent element name and the value. ValidateFiles catches
    /// it and rejects the file.
    /// </summary>
    internal static unsafe void ValidateXmlNode(CWKEFDReinfServicoTransmissao* c, XmlNode node)
    {
        if (node != null)
        {
            foreach (XmlNode rootSon in node.ChildNodes)
            {
                if (rootSon != null)
                {
                    if (rootSon.NodeType == XmlNodeType.Text)
                    {
                        if (rootSon.Value.Length == 0)
                            throw new Exception(String.Format("O elemento deve ser preenchido:\r\n<{0}>{1}</{0}>", rootSon.ParentNode.Name, rootSon.Value));
                        // The empty case is tested first, so indexing the first and last
                        // characters never hits an empty string.
                        if (rootSon.Value[0] == ' ')
                            throw new Exception(String.Format("Não incluir 'espaços' no início ou no final de campos numéricos e alfanuméricos:\r\n<{0}>{1}</{0}>", rootSon.ParentNode.Name, rootSon.Value));
                        if (rootSon.Value[rootSon.Value.Length - 1] == ' ')
                            throw new Exception(String.Format("Não incluir 'espaços' no início ou no final de campos numéricos e alfanuméricos:\r\n<{0}>{1}</{0}>", rootSon.ParentNode.Name, rootSon.Value));
                        string sInvalidCharsXML = "";
                        foreach(char sChr in rootSon.Value)
                        {
                            if(sInvalidCharsXML.IndexOf(sChr) != -1)
                            {
                                throw new Exception(String.Format("O XML contém caracteres especiais:\r\n<{0}>{1}</{0}>", rootSon.ParentNode.Name, rootSon.Value));
                            }
                        }
                        // Only the typographic opening quote and apostrophe are tested here;
                        // straight quotes are not.
                        if (rootSon.Value.Contains("“"))
                            throw new Exception(String.Format("“ (aspas) não permitido:\r\n<{0}>{1}</{0}>", rootSon.ParentNode.Name, rootSon.Value));
                        if(rootSon.Value.Contains("‘"))
                            throw new Exception(String.Format("‘ (sinal de apóstrofo) não permitido:\r\n<{0}>{1}</{0}>", rootSon.ParentNode.Name, rootSon.Value));
                    }
                    ValidateXmlNode(c, rootSon);
                }
            }
            if (node.Attributes != null)
            {
                foreach (XmlAttribute att in node.Attributes)
                {
                    ValidateXmlNode(c, att);
                }
            }
        }
    }

    /// <summary>
    /// Any code outside 11 to 15 gets an empty string.
    /// </summary>
    internal static unsafe string GetStatusDescription(CWKEFDReinfServicoTransmissao* c, int lStatusReinf)
    {
        switch(lStatusReinf)
        {
            case STATUS_REINF_CAD_ERRO_ESTRUTURA :
            {
                return ("Dados inválidos");
            }
            case STATUS_REINF_CAD_ERRO_XML_VALIDACAO :
            {
                return ("XML inválido");
            }
            case STATUS_REINF_CAD_ERRO_XML_ASSINATURA :
            {
                return ("Assinatura inválida");
            }
            case STATUS_REINF_CAD_ERRO_SALVAR :
            {
                return ("Falha ao guardar");
            }
            case STATUS_REINF_CAD_ERRO_ENVIO :
            {
                return ("Falha ao enviar");
            }
        }
        return ("");
    }

    /// <summary>
    /// Disposes each non-null record, clears the list and returns null, so a caller can write list
    /// = DisposeFileList(c, list). A null list returns null.
    /// </summary>
    internal static unsafe List<CWKRadarXMLData> DisposeFileList(CWKEFDReinfServicoTransmissao* c, List<CWKRadarXMLData> ListaArquivos)
    {
        if(ListaArquivos == null)
        {
            return null;
        }
        foreach(CWKRadarXMLData oRadarData in ListaArquivos)
        {
            if(oRadarData != null)
            {
                ((IDisposable)oRadarData).Dispose();
            }
        }
        ListaArquivos.Clear();
        return null;
    }

    /// <summary>
    /// GetElementsByTagName searches the whole document, and the list indexer yields null when
    /// nothing matches. The result is therefore the first ControleExecucao at any depth, or null.
    /// </summary>
    internal static unsafe XmlNode GetControleExecucaoNode(CWKEFDReinfServicoTransmissao* c, XmlDocument xmlDoc)
    {
        XmlNodeList nl = xmlDoc.GetElementsByTagName("ControleExecucao");
        if(nl != null)
        {
            return nl[0];
        }
        return null;
    }

    internal static unsafe XmlNode GetRetornosSefazNode(CWKEFDReinfServicoTransmissao* c, XmlDocument xmlDoc)
    {
        XmlNodeList nl = xmlDoc.GetElementsByTagName("RetornosSefaz");
        if(nl != null)
        {
            return nl[0];
        }
        return null;
    }

    /// <summary>
    /// Returns the first direct child named Assinar, or null if either that child or
    /// ControleExecucao is missing. The two methods below follow the same pattern for their own
    /// names.
    /// </summary>
    internal static unsafe XmlNode GetAssinarNode(CWKEFDReinfServicoTransmissao* c, XmlDocument xmlDoc)
    {
        XmlNode nControleExecucao = Module1.GetControleExecucaoNode(c, xmlDoc);
        if (nControleExecucao != null)
            return nControleExecucao["Assinar"];
        return null;
    }

    internal static unsafe XmlNode GetValidarNode(CWKEFDReinfServicoTransmissao* c, XmlDocument xmlDoc)
    {
        XmlNode nControleExecucao = Module1.GetControleExecucaoNode(c, xmlDoc);
        if (nControleExecucao != null)
            return nControleExecucao["Validar"];
        return null;
    }

    internal static unsafe XmlNode GetTransmitirLoteNode(CWKEFDReinfServicoTransmissao* c, XmlDocument xmlDoc)
    {
        XmlNode nControleExecucao = Module1.GetControleExecucaoNode(c, xmlDoc);
        if (nControleExecucao != null)
            return nControleExecucao["TransmitirLote"];
        return null;
    }

    /// <summary>
    /// Lists only the top level of the folder given by nof on the settings at offset 896, in the
    /// order GetFiles returns. A file is taken only when noj returns false and the file opens
    /// within the retry window, so each locked file can delay the scan by about five seconds.
    /// </summary>
    internal static unsafe List<CWKRadarXMLData> ListNewFiles(CWKEFDReinfServicoTransmissao* c)
    {
        DirectoryInfo dInfo = new DirectoryInfo(new string(nfp((ATL.cg*)(nof((CWKDadosDF_DiretoriosReinf*)((byte*)c + 896))))));
        List<CWKRadarXMLData> FilesXMLs = new List<CWKRadarXMLData>();
        FileInfo[] FileInfos = dInfo.GetFiles("EFDREINF*.xml");
        for (int i = 0; i < FileInfos.Length; ++i)
        {
            FileInfo fi = FileInfos[i];
            if (!noj((CAutoRun*)c) && !IsFileLockedAfterRetries(c, fi.FullName))
            {
                CWKRadarXMLData RadarData = new CWKRadarXMLData();
                RadarData.m_fi = fi;
                FilesXMLs.Add(RadarData);
            }
        }
        return FilesXMLs;
    }

    /// <summary>
    /// Returns a new list holding only the files that pass. Records skipped because noj returned
    /// true or because the file stayed locked are disposed here. Each file is checked in order, and
    /// the first failed check ends that file's checks.
    /// </summary>
    internal static unsafe List<CWKRadarXMLData> ValidateFiles(CWKEFDReinfServicoTransmissao* c, List<CWKRadarXMLData> ListaArquivosNovos)
    {
        if (ListaArquivosNovos == null)
        {
            return null;
        }
        List<CWKRadarXMLData> ListaArquivos = new List<CWKRadarXMLData>();
        foreach (CWKRadarXMLData oRadarData in ListaArquivosNovos)
        {
            if (noj((CAutoRun*)c))
            {
                if (oRadarData != null)
                    ((IDisposable)oRadarData).Dispose();
                continue;
            }
            if (IsFileLockedAfterRetries(c, oRadarData.m_fi.FullName))
            {
                if (oRadarData != null)
                    ((IDisposable)oRadarData).Dispose();
                continue;
            }
            try
            {
                byte[] data = File.ReadAllBytes(oRadarData.m_fi.FullName);
                // The UTF-8 byte order mark EF BB BF is required only when the file has at least
                // three bytes; shorter files go straight to Load.
                if(data.Length >= 3)
                {
                    byte b1 = Convert.ToByte(data.GetValue(0));
                    byte b2 = Convert.ToByte(data.GetValue(1));
                    byte b3 = Convert.ToByte(data.GetValue(2));
                    if(((b1 != 0xEF) || (b2 != 0xBB)) || (b3 != 0xBF))
                    {
                        throw new Exception("O arquivo não está gravado no formato UTF8");
                    }
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.PreserveWhitespace = true;
                // A null resolver means no external DTD or entity is fetched while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(oRadarData.m_fi.FullName);
                // Se não é XML do EFD-REINF;
                if (String.Compare(xmlDoc.DocumentElement.Name, "WKRadarReinf") != 0)
                    throw new Exception("Elemento WKRadarReinf não foi encontrado");
                XmlNode data2 = null;
                data2 = xmlDoc.DocumentElement["idEvento"];
                if(data2 == null)
                    throw new Exception("Elemento idEvento não foi encontrado");
                // Despite the message, only an empty idEvento is rejected here.
                if(String.IsNullOrEmpty(data2.InnerText))
                    throw new Exception("Elemento idEvento não pode ser zero");
                // Exactly one Inicializacao is required anywhere in the document; none or several
                // both fail.
                if(xmlDoc.GetElementsByTagName("Inicializacao").Count != 1)
                    throw new Exception("Grupo Inicializacao não foi encontrado");
                XmlNode nRadar = xmlDoc.GetElementsByTagName("Inicializacao")[0];
                if (nRadar["Base"] == null)
                    throw new Exception("Elemento Base não foi encontrado");
                if (nRadar["Base"].InnerText.Length == 0)
                    throw new Exception("Elemento Base não foi encontrado");
                if (nRadar["PonteiroUsuario"] == null)
                    throw new Exception("Elemento PonteiroUsuario não foi encontrado");
                if (nRadar["PonteiroUsuario"].InnerText.Length == 0)
                    throw new Exception("Elemento PonteiroUsuario não foi encontrado");
                // Convert throws FormatException for non-numeric text and OverflowException above
                // 65,535. The catch below reports these like any other failure, so PonteiroUsuario
                // must be 1 to 65,535; NumeroSessao below must be 1 to 4,294,967,295.
                if (Convert.ToUInt16(nRadar["PonteiroUsuario"].InnerText) == 0)
                    throw new Exception("Elemento PonteiroUsuario não foi encontrado");
                if (nRadar["NumeroSessao"] == null)
                    throw new Exception("Elemento NumeroSessao não foi encontrado");
                if (nRadar["NumeroSessao"].InnerText.Length == 0)
                    throw new Exception("Elemento NumeroSessao não foi encontrado");
                if (Convert.ToUInt32(nRadar["NumeroSessao"].InnerText) == 0)
                    throw new Exception("Elemento NumeroSessao não foi encontrado");
                data2 = xmlDoc.DocumentElement["ChaveEventoREINF"];
                if (data2 == null)
                    throw new Exception("Elemento ChaveEventoREINF não foi encontrado");
                if (data2.InnerText.Length == 0)
                    throw new Exception("Elemento ChaveEventoREINF não foi encontrado");
                if (Convert.ToUInt64(data2.InnerText) == 0)
                    throw new Exception("Elemento ChaveEventoREINF não foi encontrado");
                // The key, already shown to be a nonzero 64-bit value, is kept on the record.
                oRadarData.m_i64ChaveDmc = Convert.ToUInt64(data2.InnerText);
                data2 = xmlDoc.DocumentElement["PonteiroMatriz"];
                if (data2 == null)
                    throw new Exception("Elemento PonteiroMatriz não foi encontrado");
                if (data2.InnerText.Length == 0)
                    throw new Exception("Elemento PonteiroMatriz não foi encontrado");
                if (Convert.ToUInt16(data2.InnerText) == 0)
                    throw new Exception("Elemento PonteiroMatriz não foi encontrado");
                if (xmlDoc.GetElementsByTagName("Reinf").Count != 1)
                    throw new Exception("Grupo Reinf não foi encontrado");
                XmlNodeList nlCtrles = null;
                // MoveToProcessing writes this marker before moving a file. Any occurrence rejects
                // the file, whether or not it matches idEvento. Invalid Base64 also ends up in the
                // catch.
                nlCtrles = xmlDoc.GetElementsByTagName("ControleDuplicidadeEmProcessamento");
                if (nlCtrles != null)
                {
                    if(nlCtrles.Count != 0)
                    {
                        XmlNode nUltimoCtrl = nlCtrles[0];
                        string sChaveGerada = xmlDoc.DocumentElement["idEvento"].InnerText;
                        UTF8Encoding encoding = new UTF8Encoding();
                        string sChaveCtrl = encoding.GetString(Convert.FromBase64String(nUltimoCtrl.InnerText));

                        if (String.Compare(sChaveGerada, sChaveCtrl, true) == 0)
                        {
                            throw new Exception("Este registro já possui controles que indicam que estava na pasta EmProcessamento e foi encontrado na pasta Envio");
                        }
                        throw new Exception("Este registro já possui controles que indicam que estava na pasta EmProcessamento e foi encontrado na pasta Envio");
                    }
                }
                XmlNode nReinf = null;
                nReinf = xmlDoc.GetElementsByTagName("Reinf")[0];

                // The length counts characters of the serialized Reinf group; 1,048,576 is 1024
                // times 1024. The checks that follow run in order, and the first match picks the
                // message: a space beside a tag, comment markers, CR, LF, tab, and space between
                // tags.
                if (nReinf.OuterXml.Length >= 1048576)
                {
                    throw new Exception("Tamanho do XML de Dados superior a 1024 Kbytes");
                }
                else if (nReinf.OuterXml.Contains(" <"))
                {
                    throw new Exception("não incluir 'espaços' no início ou no final de campos numéricos e alfanuméricos");
                }
                else if (nReinf.OuterXml.Contains("> "))
                {
                    throw new Exception("não incluir 'espaços' no início ou no final de campos numéricos e alfanuméricos");
                }
                else if (nReinf.OuterXml.Contains("<!--"))
                {
                    throw new Exception("não incluir comentários no arquivo XML");
                }
                else if (nReinf.OuterXml.Contains("-->"))
                {
                    throw new Exception("não incluir comentários no arquivo XML");
                }
                else if (nReinf.OuterXml.Contains("<comment>"))
                {
                    throw new Exception("não incluir comentários no arquivo XML");
                }
                else if (nReinf.OuterXml.Contains("\r"))
                {
                    throw new Exception("não incluir caracteres de formatação no arquivo XML ('line-feed', 'carriage return','tab', caractere de 'espaço' entre as TAGs)");
                }
                else if (nReinf.OuterXml.Contains("\n"))
                {
                    throw new Exception("não incluir caracteres de formatação no arquivo XML ('line-feed', 'carriage return','tab', caractere de 'espaço' entre as TAGs)");
                }
                else if (nReinf.OuterXml.Contains("\t"))
                {
                    throw new Exception("não incluir caracteres de formatação no arquivo XML ('line-feed', 'carriage return','tab', caractere de 'espaço' entre as TAGs)");
                }
                else if (nReinf.OuterXml.Contains("> <"))
                {
                    throw new Exception("não incluir caracteres de formatação no arquivo XML ('line-feed', 'carriage return','tab', caractere de 'espaço' entre as TAGs)");
                }
                // ValidateXmlNode adds the per-value checks only after the whole-group text checks
                // have passed.
                ValidateXmlNode(c, nReinf);
                ListaArquivos.Add(oRadarData);
            }
            catch (Exception Err)
            {
                // Every failure above, including parse and conversion errors, is handed to kpi
                // with status 11, and the file is not added to the result.
                kpi(c, oRadarData, Err, STATUS_REINF_CAD_ERRO_ESTRUTURA, true);
            }
        }
        return ListaArquivos;
    }

    /// <summary>
    /// For each record, this skips it when noj returns true or the file stays locked. Otherwise it
    /// stamps the file and moves it into the folder given by nmh, with EFDREINF in the name
    /// replaced by EFDREINF_Ctrl. The finally block disposes every record, skipped or not, and the
    /// method returns null, so the input list must not be used afterwards.
    /// </summary>
    internal static unsafe List<CWKRadarXMLData> MoveToProcessing(CWKEFDReinfServicoTransmissao* c, List<CWKRadarXMLData> ListaArquivosNovos)
    {
        if (ListaArquivosNovos == null)
        {
            return null;
        }
        foreach (CWKRadarXMLData oRadarData in ListaArquivosNovos)
        {
            // There is no catch here. An exception from loading, saving or moving leaves the
            // method after the finally disposes the current record, and later records are not
            // reached.
            try
            {
                if (noj((CAutoRun*)c))
                {
                    continue;
                }
                if (IsFileLockedAfterRetries(c, oRadarData.m_fi.FullName))
                {
                    continue;
                }
                string sFolder = new string(nfp((ATL.cg*)(nmh((CWKDadosDF_DiretoriosReinf*)((byte*)c + 896)))));
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.PreserveWhitespace = true;
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(oRadarData.m_fi.FullName);
                // Reads idEvento without a null check, relying on the check ValidateFiles makes.
                string sChaveEventoREINF = xmlDoc.DocumentElement["idEvento"].InnerText;
                XmlElement XmlElmControle = xmlDoc.CreateElement("ControleDuplicidadeEmProcessamento");
                UTF8Encoding encoding = new UTF8Encoding();
                // The marker holds the Base64 of the UTF-8 bytes of idEvento. For example, ID1
                // becomes SUQx, which is what ValidateFiles decodes and compares.
                XmlText   XmlTxt = xmlDoc.CreateTextNode(Convert.ToBase64String(encoding.GetBytes(sChaveEventoREINF)));
                XmlElmControle.AppendChild(XmlTxt);
                xmlDoc.DocumentElement.AppendChild(XmlElmControle);
                // Saves in place before the move, so the marker goes with the file and the file
                // would be rejected if it reappeared in the input folder.
                xmlDoc.Save(oRadarData.m_fi.FullName);
                IDisposable xmlDocDisposable = xmlDoc as IDisposable;
                if (xmlDocDisposable != null)
                {
                    xmlDocDisposable.Dispose();
                }
                string sFileNameTemp = oRadarData.m_fi.Name;
                // Replace acts on every occurrence. For example, EFDREINF_123.xml becomes
                // EFDREINF_Ctrl_123.xml.
                sFileNameTemp = sFileNameTemp.Replace("EFDREINF", "EFDREINF_Ctrl");
                sFolder = Path.Combine(sFolder, sFileNameTemp);
                // If a file of that name already waits in the target folder, the new file goes
                // through MoveFileWithLog with a duplicate-request message instead of being moved.
                if (File.Exists(sFolder) == true)
                {
                    MoveFileWithLog(c, oRadarData.m_fi, "Duplicidade de Solicitação de EFD-REINF", "EFD-REINF já está em processamento.");
                    continue;
                }
                File.Move(oRadarData.m_fi.FullName, sFolder);
            }
            finally
            {
                if (oRadarData != null)
                {
                    ((IDisposable)(oRadarData)).Dispose();
                }
            }
        }
        return null;
    }
}
