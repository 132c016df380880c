/*
 * Moves native array data and strings between managed code, an MFC CArchive and fixed-size ANSI
 * character buffers. The Serialize*Array methods handle the element count first, passing it to nkr
 * when storing or taking it from nkq and applying it to the array when loading, then hand the raw
 * element block to a routine that streams it. The Serialize*Elements methods stream that block in
 * capped chunks. The CopyToAnsiBuffer methods clear a target buffer, cut a managed string to a
 * fixed length, marshal it to a temporary ANSI copy, pass that on and free it. IsStoring,
 * ArrayData and ArraySize read fixed byte offsets, so every caller depends on that memory layout.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Reads the int at byte offset 24 of the archive and returns true only when bit 0 is clear;
    /// every serialize routine here uses this to choose between its store and load branches.
    /// </summary>
    private static unsafe bool IsStoring(CArchive* ar)
    {
        return (*(int*)((byte*)ar + 24) & 0x1) == 0;
    }
    /// <summary>
    /// Returns the pointer stored at byte offset 4 of an array header; callers treat it as the
    /// first element of a contiguous block.
    /// </summary>
    private static unsafe void* ArrayData(void* array)
    {
        return *(void**)((byte*)array + 4);
    }
    /// <summary>
    /// Returns a pointer to the int at byte offset 8 rather than its value, so callers can both
    /// read the element count and change it in place, as the remove methods do.
    /// </summary>
    private static unsafe int* ArraySize(void* array)
    {
        return (int*)((byte*)array + 8);
    }

    /// <summary>
    /// Appends at most _Count characters of _Source to _Destination through strncat_s, passing 300
    /// as the destination capacity, and returns strncat_s's error code, which is zero on success.
    /// </summary>
    internal static unsafe int ConcatToBuffer(a.fn* _Destination, sbyte* _Source, uint _Count)
    {
        return strncat_s((sbyte*)_Destination, 300u, _Source, _Count);
    }
    /// <summary>
    /// Count first, then elements: when storing, the current size goes to nkr; when loading, the
    /// count from nkq goes to kjm with -1 before any element bytes are read.
    /// </summary>
    internal static unsafe void SerializeMestreUfArray(fq* c, CArchive* A_0)
    {
        if (IsStoring(A_0)) {
            nkr(A_0, (uint)*ArraySize(c));
        } else {
            uint nNewLen = nkq(A_0);
            kjm(c, (int)nNewLen, -1);
        }
        // The size is read again from the header here, after the load branch, so on loading the
        // element count streamed is whatever the header holds once kjm has run.
        SerializeMestreUfElements(A_0, (tagREG_MESTRE_WEBSERVICE_UF_NFSNFEPS*)ArrayData(c), *ArraySize(c));
    }
    /// <summary>
    /// Writes a terminator into the first byte before anything else, so a null string leaves cOut
    /// as an empty string and the same pointer is still returned.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer3000(string sIn, a.fr* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            // Strings longer than 2999 characters are cut; for example a 3500-character string
            // keeps only its first 2999 characters.
            if (nLen > 2999) {
                nLen = 2999;
            }
            // StringToHGlobalAnsi allocates unmanaged memory for the ANSI copy; it must be
            // released once kmv has used it.
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            kmv(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            // Frees the temporary copy; any pointer to it is not valid after this call.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Scans lpszSource for its terminating zero, hands the string and its length to kju with
    /// pDest, and returns that length.
    /// </summary>
    internal static unsafe uint CopyStringItem(sbyte** pDest, sbyte* lpszSource)
    {
        if (lpszSource != null && (lpszSource[0] != 0)) {
            sbyte* pCurSource;
            for (pCurSource = lpszSource; (pCurSource[0] != 0); pCurSource++) {
            }
            // The length counts the terminator: for "abc" the scan stops at offset 3, so nLen is 3
            // - 0 + 1 = 4.
            uint nLen = (uint)(pCurSource - lpszSource + 1);
            kju(pDest, lpszSource, nLen);
            return nLen;
        } else {
            // A null or empty source returns 0 without calling kju, so pDest is left unchanged.
            return 0;
        }
    }
    /// <summary>
    /// Same steps as the 3000 variant, with a cap of 1001 characters and kmw as the receiver of the
    /// ANSI copy.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer1002(string sIn, a.fs* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 1001) {
                nLen = 1001;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            kmw(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }

    /// <summary>
    /// Removes nCount elements of 0x600 (1536) bytes each starting at nIndex by shifting the later
    /// elements down, then lowers the stored size by nCount; nNewLen is really the end of the
    /// removed range.
    /// </summary>
    internal static unsafe void RemoveProtNfeAt(ft* c, int nIndex, int nCount)
    {
        int nNewLen = nIndex + nCount;
        int nSize = *ArraySize(c);
        // Rejects negative index or count and a range past the end; the last two tests catch int
        // wraparound when nIndex + nCount overflows to a smaller value.
        if (nIndex < 0 || nCount < 0 || nNewLen > nSize || nNewLen < nIndex || nNewLen < nCount) {
            AfxThrowInvalidArgException();
        }
        // Number of elements after the removed range. Example: size 10, index 2, count 3 gives an
        // end of 5 and 5 elements to move; then the size becomes 7.
        int nNewUpper = nSize - nNewLen;
        // Removing a range that ends at the last element needs no move, only the size change.
        if (nNewUpper != 0) {
            byte* pBuffer = (byte*)ArrayData(c);
            uint nMoveBytes = (uint)(nNewUpper * 0x600);
            // Copies the tail from element nNewLen onto element nIndex, giving the same byte count
            // as both destination size and copy length; in the example that is 5 * 1536 = 7680
            // bytes.
            int nError = koi(pBuffer + (nIndex * 0x600), nMoveBytes, pBuffer + (nNewLen * 0x600), nMoveBytes);
            // A result of 12 raises a memory exception, 0 and 80 are accepted, and any other value
            // raises an invalid-argument exception.
            if (nError == 12) {
                AfxThrowMemoryException();
            } else if (nError != 0 && nError != 80) {
                AfxThrowInvalidArgException();
            }
        }
        *ArraySize(c) -= nCount;
    }
    /// <summary>
    /// Same count-then-elements steps as SerializeMestreUfArray, with kmh applying the loaded count
    /// and 1536-byte elements streamed by SerializeProtNfeElements.
    /// </summary>
    internal static unsafe void SerializeProtNfeArray(ft* c, CArchive* A_0)
    {
        if (IsStoring(A_0)) {
            nkr(A_0, (uint)*ArraySize(c));
        } else {
            uint nNewLen = nkq(A_0);
            kmh(c, (int)nNewLen, -1);
        }
        SerializeProtNfeElements(A_0, (tagREG_NFECONSULTANF_RET_PROTNFE_NFSNFEPS*)ArrayData(c), *ArraySize(c));
    }
    /// <summary>
    /// Same steps, with kmi applying the loaded count and SerializeRetCancNfeElements streaming the
    /// elements.
    /// </summary>
    internal static unsafe void SerializeRetCancNfeArray(fu* c, CArchive* A_0)
    {
        if (IsStoring(A_0)) {
            nkr(A_0, (uint)*ArraySize(c));
        } else {
            uint nNewLen = nkq(A_0);
            kmi(c, (int)nNewLen, -1);
        }
        SerializeRetCancNfeElements(A_0, (tagREG_NFECONSULTANF_RET_RETCANCNFE_NFSNFEPS*)ArrayData(c), *ArraySize(c));
    }
    /// <summary>
    /// Same steps, with kmj applying the loaded count and SerializeInfMdfeElements streaming
    /// 32-byte elements.
    /// </summary>
    internal static unsafe void SerializeInfMdfeArray(fw* c, CArchive* A_0)
    {
        if (IsStoring(A_0)) {
            nkr(A_0, (uint)*ArraySize(c));
        } else {
            uint nNewLen = nkq(A_0);
            kmj(c, (int)nNewLen, -1);
        }
        SerializeInfMdfeElements(A_0, (tagREG_MDFECONSULTANAOENCERRADOS_INFMDFE_NFSNFEPS*)ArrayData(c), *ArraySize(c));
    }
    /// <summary>
    /// Same steps, with kmk applying the loaded count and SerializeProtMdfeElements streaming the
    /// elements.
    /// </summary>
    internal static unsafe void SerializeProtMdfeArray(fx* c, CArchive* A_0)
    {
        if (IsStoring(A_0)) {
            nkr(A_0, (uint)*ArraySize(c));
        } else {
            uint nNewLen = nkq(A_0);
            kmk(c, (int)nNewLen, -1);
        }
        SerializeProtMdfeElements(A_0, (tagREG_MDFECONSULTANF_RET_PROTMDFE_NFSNFEPS*)ArrayData(c), *ArraySize(c));
    }
    /// <summary>
    /// Clears cOut, keeps at most 55 characters and passes the ANSI copy to knb before freeing it.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer56(string sIn, a.fy* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 55) {
                nLen = 55;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            knb(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Clears cOut, keeps at most 45 characters and passes the ANSI copy to knc before freeing it.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer46(string sIn, a.fz* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 45) {
                nLen = 45;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            knc(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Clears cOut, keeps at most 29 characters and passes the ANSI copy to knd before freeing it.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer30(string sIn, a.ga* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 29) {
                nLen = 29;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            knd(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Handles the count like the other array methods (kml applies a loaded count), but passes the
    /// raw data pointer and size straight to kne instead of a typed element routine.
    /// </summary>
    internal static unsafe void SerializeReturnArray(gb* c, CArchive* A_0)
    {
        if (IsStoring(A_0)) {
            nkr(A_0, (uint)*ArraySize(c));
        } else {
            uint nNewLen = nkq(A_0);
            kml(c, (int)nNewLen, -1);
        }
        kne(A_0, ArrayData(c), *ArraySize(c));
    }
    /// <summary>
    /// Clears cOut, keeps at most 21 characters and passes the ANSI copy to knf before freeing it.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer22(string sIn, a.eh* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 21) {
                nLen = 21;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            knf(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Clears cOut, keeps at most 101 characters and passes the ANSI copy to kng before freeing it.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer102(string sIn, a.gc* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 101) {
                nLen = 101;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            kng(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Clears cOut, keeps at most 3 characters and passes the ANSI copy to knh; "abcdef" is reduced
    /// to "abc".
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer4(string sIn, a.gd* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 3) {
                nLen = 3;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            knh(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Clears cOut, keeps at most 61 characters and passes the ANSI copy to kni before freeing it.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer62(string sIn, a.ge* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 61) {
                nLen = 61;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            kni(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Clears cOut, keeps at most 479 characters and passes the ANSI copy to knj before freeing it.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer480(string sIn, a.gf* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 479) {
                nLen = 479;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            knj(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Clears cOut, keeps at most 17 characters and passes the ANSI copy to knk before freeing it.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer18(string sIn, a.gg* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 17) {
                nLen = 17;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            knk(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Clears cOut, keeps at most 19 characters and passes the ANSI copy to knl before freeing it.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer20(string sIn, a.gh* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 19) {
                nLen = 19;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            knl(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Same range removal as RemoveProtNfeAt, with the same 0x600-byte element stride, bounds and
    /// overflow checks and error handling, applied to the array behind c.
    /// </summary>
    internal static unsafe void RemoveItemAt(gi* c, int nIndex, int nCount)
    {
        int nNewLen = nIndex + nCount;
        int nSize = *ArraySize(c);
        if (nIndex < 0 || nCount < 0 || nNewLen > nSize || nNewLen < nIndex || nNewLen < nCount) {
            AfxThrowInvalidArgException();
        }
        int nNewUpper = nSize - nNewLen;
        if (nNewUpper != 0) {
            byte* pBuffer = (byte*)ArrayData(c);
            uint nMoveBytes = (uint)(nNewUpper * 0x600);
            int nError = koi(pBuffer + (nIndex * 0x600), nMoveBytes, pBuffer + (nNewLen * 0x600), nMoveBytes);
            if (nError == 12) {
                AfxThrowMemoryException();
            } else if (nError != 0 && nError != 80) {
                AfxThrowInvalidArgException();
            }
        }
        *ArraySize(c) -= nCount;
    }
    /// <summary>
    /// Count handling as in the other array methods, with kmm applying a loaded count; the raw
    /// block and size then go to knm.
    /// </summary>
    internal static unsafe void SerializeItemArray(gi* c, CArchive* A_0)
    {
        if (IsStoring(A_0)) {
            nkr(A_0, (uint)*ArraySize(c));
        } else {
            uint nNewLen = nkq(A_0);
            kmm(c, (int)nNewLen, -1);
        }
        knm(A_0, ArrayData(c), *ArraySize(c));
    }
    /// <summary>
    /// Count handling as in the other array methods, with kmn applying a loaded count; the raw
    /// block and size then go to knn.
    /// </summary>
    internal static unsafe void SerializeTableArray(gj* c, CArchive* A_0)
    {
        if (IsStoring(A_0)) {
            nkr(A_0, (uint)*ArraySize(c));
        } else {
            uint nNewLen = nkq(A_0);
            kmn(c, (int)nNewLen, -1);
        }
        knn(A_0, ArrayData(c), *ArraySize(c));
    }
    /// <summary>
    /// Count handling as in the other array methods, with kmo applying a loaded count; the raw
    /// block and size then go to kno.
    /// </summary>
    internal static unsafe void SerializeDocumentArray(gl* c, CArchive* A_0)
    {
        if (IsStoring(A_0)) {
            nkr(A_0, (uint)*ArraySize(c));
        } else {
            uint nNewLen = nkq(A_0);
            kmo(c, (int)nNewLen, -1);
        }
        kno(A_0, ArrayData(c), *ArraySize(c));
    }
    /// <summary>
    /// Clears cOut, keeps at most 259 characters and passes the ANSI copy to knp before freeing it.
    /// </summary>
    internal static unsafe sbyte* CopyToAnsiBuffer260(string sIn, a.gm* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            int nLen = sIn.Length;
            if (nLen > 259) {
                nLen = 259;
            }
            sbyte* ptr = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, nLen)).ToPointer();
            knp(cOut, ptr);
            IntPtr iptrFre = new IntPtr((void*)ptr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iptrFre);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Copies the first int-sized field of c into *_Result and returns _Result, so the call can be
    /// used inside an expression.
    /// </summary>
    internal static unsafe std.gn* GetBegin(std.go* c, std.gn* _Result)
    {
        *(int*)_Result = *(int*)c;
        return _Result;
    }
    /// <summary>
    /// Copies the second int-sized field of c, the one after the field GetBegin reads, into
    /// *_Result and returns _Result.
    /// </summary>
    internal static unsafe std.gn* GetEnd(std.go* c, std.gn* _Result)
    {
        *(int*)_Result = *((int*)c + 1);
        return _Result;
    }
    /// <summary>
    /// Streams nCount elements of 1208 bytes each through nkp when storing or nko when loading,
    /// moving pElements forward by the bytes handled in each chunk.
    /// </summary>
    internal static unsafe void SerializeMestreElements(CArchive* ar, tagREG_MESTRE_WEBSERVICE_NFSNFEPS* pElements, int nCount)
    {
        // A null pointer is allowed only with a zero count; then neither loop runs and nothing is
        // streamed.
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }
        uint nElementsLeft = (uint)nCount;
        if (IsStoring(ar)) {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                // Chunks are capped at 1777718 elements because 1777718 * 1208 = 2147483344, the
                // largest multiple of 1208 that fits in a signed 32-bit int.
                if (nElementsLeft < 1777718u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 1777718u;
                }
                uint nByteCount = nChunkCount * 1208u;
                nkp(ar, pElements, nByteCount);
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_MESTRE_WEBSERVICE_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        } else {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                if (nElementsLeft < 1777718u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 1777718u;
                }
                uint nByteCount = nChunkCount * 1208u;
                // A short read of any chunk raises an archive exception, so a truncated archive
                // cannot leave a partly filled array looking complete.
                uint nRead = nko(ar, pElements, nByteCount);
                if (nRead != nByteCount) {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_MESTRE_WEBSERVICE_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        }
    }
    /// <summary>
    /// Same chunked streaming as SerializeMestreElements, with the same 1208-byte elements and
    /// 1777718-element cap, for the array passed in by SerializeMestreUfArray.
    /// </summary>
    internal static unsafe void SerializeMestreUfElements(CArchive* ar, tagREG_MESTRE_WEBSERVICE_UF_NFSNFEPS* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }
        uint nElementsLeft = (uint)nCount;
        if (IsStoring(ar)) {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                if (nElementsLeft < 1777718u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 1777718u;
                }
                uint nByteCount = nChunkCount * 1208u;
                nkp(ar, pElements, nByteCount);
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_MESTRE_WEBSERVICE_UF_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        } else {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                if (nElementsLeft < 1777718u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 1777718u;
                }
                uint nByteCount = nChunkCount * 1208u;
                uint nRead = nko(ar, pElements, nByteCount);
                if (nRead != nByteCount) {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_MESTRE_WEBSERVICE_UF_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        }
    }
    /// <summary>
    /// Streams 1536-byte elements in chunks of at most 1398101, since 1398101 * 1536 = 2147483136
    /// stays within the signed 32-bit range.
    /// </summary>
    internal static unsafe void SerializeProtNfeElements(CArchive* ar, tagREG_NFECONSULTANF_RET_PROTNFE_NFSNFEPS* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }
        uint nElementsLeft = (uint)nCount;
        if (IsStoring(ar)) {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                if (nElementsLeft < 1398101u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 1398101u;
                }
                uint nByteCount = nChunkCount * 1536u;
                nkp(ar, pElements, nByteCount);
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_NFECONSULTANF_RET_PROTNFE_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        } else {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                if (nElementsLeft < 1398101u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 1398101u;
                }
                uint nByteCount = nChunkCount * 1536u;
                // Loading stops with an archive exception as soon as nko returns fewer bytes than
                // the chunk asked for.
                uint nRead = nko(ar, pElements, nByteCount);
                if (nRead != nByteCount) {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_NFECONSULTANF_RET_PROTNFE_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        }
    }
    /// <summary>
    /// Same 1536-byte chunked streaming as SerializeProtNfeElements, for the array passed in by
    /// SerializeRetCancNfeArray.
    /// </summary>
    internal static unsafe void SerializeRetCancNfeElements(CArchive* ar, tagREG_NFECONSULTANF_RET_RETCANCNFE_NFSNFEPS* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }
        uint nElementsLeft = (uint)nCount;
        if (IsStoring(ar)) {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                if (nElementsLeft < 1398101u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 1398101u;
                }
                uint nByteCount = nChunkCount * 1536u;
                nkp(ar, pElements, nByteCount);
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_NFECONSULTANF_RET_RETCANCNFE_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        } else {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                if (nElementsLeft < 1398101u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 1398101u;
                }
                uint nByteCount = nChunkCount * 1536u;
                uint nRead = nko(ar, pElements, nByteCount);
                if (nRead != nByteCount) {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_NFECONSULTANF_RET_RETCANCNFE_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        }
    }
    /// <summary>
    /// Streams 32-byte elements in chunks of at most 67108863, since 67108863 * 32 = 2147483616
    /// stays within the signed 32-bit range.
    /// </summary>
    internal static unsafe void SerializeInfMdfeElements(CArchive* ar, tagREG_MDFECONSULTANAOENCERRADOS_INFMDFE_NFSNFEPS* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }
        uint nElementsLeft = (uint)nCount;
        if (IsStoring(ar)) {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                if (nElementsLeft < 67108863u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 67108863u;
                }
                uint nByteCount = nChunkCount * 32u;
                nkp(ar, pElements, nByteCount);
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_MDFECONSULTANAOENCERRADOS_INFMDFE_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        } else {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                if (nElementsLeft < 67108863u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 67108863u;
                }
                uint nByteCount = nChunkCount * 32u;
                // Loading raises an archive exception as soon as nko returns fewer bytes than the
                // chunk asked for.
                uint nRead = nko(ar, pElements, nByteCount);
                if (nRead != nByteCount) {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_MDFECONSULTANAOENCERRADOS_INFMDFE_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        }
    }
    /// <summary>
    /// Same 1536-byte chunked streaming with a 1398101-element cap, for the array passed in by
    /// SerializeProtMdfeArray.
    /// </summary>
    internal static unsafe void SerializeProtMdfeElements(CArchive* ar, tagREG_MDFECONSULTANF_RET_PROTMDFE_NFSNFEPS* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }
        uint nElementsLeft = (uint)nCount;
        if (IsStoring(ar)) {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                if (nElementsLeft < 1398101u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 1398101u;
                }
                uint nByteCount = nChunkCount * 1536u;
                nkp(ar, pElements, nByteCount);
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_MDFECONSULTANF_RET_PROTMDFE_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        } else {
            while (nElementsLeft > 0) {
                uint nChunkCount;
                if (nElementsLeft < 1398101u) {
                    nChunkCount = nElementsLeft;
                } else {
                    nChunkCount = 1398101u;
                }
                uint nByteCount = nChunkCount * 1536u;
                // Loading raises an archive exception as soon as nko returns fewer bytes than the
                // chunk asked for.
                uint nRead = nko(ar, pElements, nByteCount);
                if (nRead != nByteCount) {
                    AfxThrowArchiveException(3, 0);
                    return;
                }
                nElementsLeft -= nChunkCount;
                pElements = (tagREG_MDFECONSULTANF_RET_PROTMDFE_NFSNFEPS*)((byte*)pElements + nByteCount);
            }
        }
    }
}
