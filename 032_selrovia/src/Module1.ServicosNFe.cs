/*
 * Frees and resets fixed-layout native records, reads and writes fixed-size element arrays through
 * an archive in size-capped blocks, and supplies the per-service callbacks used by the
 * MDFeImpressao, PortalArmazenamento, DistribuicaoNFe and EmissaoNFe services. The records are
 * reached by raw byte offsets, so every offset here must match the native layout of the structure
 * it is applied to. The XML helpers find the EnviosSefaz, RetornosSefaz and ControleExecucao nodes
 * and the flag elements under ControleExecucao. AjustarTextoImpressao fills {xpath} placeholders
 * in print text by running a generated XSLT over the NFe document. The remaining helpers copy
 * strings into bounded ANSI buffers, turn storage result codes into messages and sort note-type
 * codes into outgoing or incoming sets.
 */
using ADODB;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using selrovia.WKPortal;
using System;
using System.Runtime.InteropServices;

#nullable disable

internal partial class Module1
{
    /// <summary>
    /// Compares two byte ranges as unsigned bytes over their shared length, then breaks ties by
    /// length, returning -1, 0 or 1. For example, "abc" against "abd" stops at 'c' &lt; 'd' and
    /// returns -1, while "ab" against "abc" matches over 2 bytes and returns -1 because the left
    /// side is shorter.
    /// </summary>
    internal static unsafe int  CompareStrings  (sbyte*  _Left, uint  _Left_size, sbyte*  _Right, uint  _Right_size) {
        uint tamanhoMinimo;
        if (_Left_size >= _Right_size)
        {
            tamanhoMinimo = _Right_size;
        }
        else
        {
            tamanhoMinimo = _Left_size;
        }
        // With a zero shared length, such as an empty left string, no bytes are read and the
        // lengths alone decide the result.
        if (tamanhoMinimo != 0U)
        {
            uint restantes = tamanhoMinimo;
            sbyte* atual = _Right;
            // Starts at -1 so that every exit where a left byte is smaller than its right byte,
            // including the very first byte, reports "less" without further assignment.
            int resultado = -1;
            byte esquerdo = *((byte*) _Left);
            byte direito = *((byte*) _Right);
            // When the first left byte is already smaller, the loop is skipped and -1 is returned
            // at once.
            if (esquerdo >= direito)
            {
                // The distance between the two buffers lets a single cursor walk the right buffer
                // while the matching left byte is read at cursor plus this distance.
                int deslocamento = (int) ((nint) _Left - (nint) _Right);
                do
                {
                    if (esquerdo > direito)
                    {
                        resultado = 1;
                        break;
                    }
                    // Reaching the last shared byte with every byte equal gives 0, which falls
                    // through to the length comparison below.
                    if (restantes == 1U)
                    {
                        resultado = 0;
                        break;
                    }
                    restantes--;
                    atual++;
                    esquerdo = *((byte*) (deslocamento + (nint) atual));
                    direito = *((byte*) atual);
                }
                while (esquerdo >= direito);
            }
            // Only a decided byte difference returns here; an equal prefix continues to the length
            // check.
            if (resultado != 0)
            {
                return resultado;
            }
        }
        if (_Left_size < _Right_size)
        {
            return -1;
        }
        return _Left_size > _Right_size ? 1 : 0;
    }

    /// <summary>
    /// Frees every element buffer inside the array record and then the array itself, leaving the
    /// record empty. The int at offset 0 is the element count and the int at offset 8 is the array
    /// pointer; elements are 24 bytes apart.
    /// </summary>
    internal static unsafe void  RELEASE_REG_NFE_MONTADOCUMENTO_ARRAY_DOCUMENTOPS  (tagREG_NFE_MONTADOCUMENTO_ARRAY_DOCUMENTOPS*  reg) {
        // A null array pointer skips all freeing, but the count is still reset below.
        if (*((int*) ((nint)reg + 8)) != 0L)
        {
            tagREG_NFE_MONTADOCUMENTO_DOCUMENTOPS* documento;
            int deslocamento;
            uint indice = 0U;
            if (0U < (uint) (*((int*) reg)))
            {
                deslocamento = 0;
                do
                {
                    // Element address is the array base plus 24 bytes per element already visited.
                    documento = (tagREG_NFE_MONTADOCUMENTO_DOCUMENTOPS*) (deslocamento + *((int*) ((nint)reg + 8)));
                    // Each element keeps an owned buffer at offset 16; it is freed and nulled so a
                    // repeated release does not free it twice.
                    uint buffer = (uint) (*((int*) ((nint)documento + 16)));
                    if (buffer != 0U)
                    {
                        CoTaskMemFree(buffer);
                        *((int*) ((nint)documento + 16)) = 0;
                    }
                    *((uint*) documento) = 0U;
                    indice++;
                    deslocamento += 24;
                }
                while (indice < (uint) (*((int*) reg)));
            }
            // The array is freed only after all element buffers, since the loop reads them through
            // it.
            CoTaskMemFree(*((int*) ((nint)reg + 8)));
            *((int*) ((nint)reg + 8)) = 0;
        }
        *((int*) reg) = 0;
    }

    /// <summary>
    /// Releases two owned buffers in the record, at offsets 5176 and 5180, and zeroes the field 8
    /// bytes before each of them. Freed pointers are set to 0, so calling this again is harmless,
    /// and the companion fields are cleared even when a pointer was already null.
    /// </summary>
    internal static unsafe void  RELEASE_REG_MDFERECEPCAOEVENTO_RET_NFSNFEPS  (tagREG_MDFERECEPCAOEVENTO_RET_NFSNFEPS*  reg) {
        uint segundoBuffer;
        uint primeiroBuffer = (uint) (*((int*) ((nint)reg + 5176)));
        if (primeiroBuffer != 0)
        {
            CoTaskMemFree(primeiroBuffer);
            *((int*) ((nint)reg + 5176)) = 0;
        }
        *((int*) ((nint)reg + 5168)) = 0;
        segundoBuffer = (uint) (*((int*) ((nint)reg + 5180)));
        if (segundoBuffer != 0)
        {
            CoTaskMemFree(segundoBuffer);
            *((int*) ((nint)reg + 5180)) = 0;
        }
        *((int*) ((nint)reg + 5172)) = 0;
    }

    /// <summary>
    /// Same pattern over four buffers: the pointers at 4572, 4568, 4576 and 4580 are freed and
    /// nulled, and the fields 16 bytes before each one (4556, 4552, 4560, 4564) are zeroed whether
    /// or not a buffer existed.
    /// </summary>
    internal static unsafe void  RELEASE_REG_MDFECONSULTANF_RET_NFSNFEPS  (tagREG_MDFECONSULTANF_RET_NFSNFEPS*  pReg) {
        uint quartoBuffer;
        uint terceiroBuffer;
        uint segundoBuffer;
        uint primeiroBuffer = (uint) (*((int*) ((nint)pReg + 4572)));
        if (primeiroBuffer != 0)
        {
            CoTaskMemFree(primeiroBuffer);
            *((int*) ((nint)pReg + 4572)) = 0;
        }
        *((int*) ((nint)pReg + 4556)) = 0;
        segundoBuffer = (uint) (*((int*) ((nint)pReg + 4568)));
        if (segundoBuffer != 0)
        {
            CoTaskMemFree(segundoBuffer);
            *((int*) ((nint)pReg + 4568)) = 0;
        }
        *((int*) ((nint)pReg + 4552)) = 0;
        terceiroBuffer = (uint) (*((int*) ((nint)pReg + 4576)));
        if (terceiroBuffer != 0)
        {
            CoTaskMemFree(terceiroBuffer);
            *((int*) ((nint)pReg + 4576)) = 0;
        }
        *((int*) ((nint)pReg + 4560)) = 0;
        quartoBuffer = (uint) (*((int*) ((nint)pReg + 4580)));
        if (quartoBuffer != 0)
        {
            CoTaskMemFree(quartoBuffer);
            *((int*) ((nint)pReg + 4580)) = 0;
        }
        *((int*) ((nint)pReg + 4564)) = 0;
    }

    /// <summary>
    /// Same two-buffer pattern as the reception-event record, with pointers at 7576 and 7580 and
    /// their companion fields at 7568 and 7572.
    /// </summary>
    internal static unsafe void  RELEASE_REG_MDFERECEPCAOLOTE_RET_NFSNFEPS  (tagREG_MDFERECEPCAOLOTE_RET_NFSNFEPS*  reg) {
        uint segundoBuffer;
        uint primeiroBuffer = (uint) (*((int*) ((nint)reg + 7576)));
        if (primeiroBuffer != 0)
        {
            CoTaskMemFree(primeiroBuffer);
            *((int*) ((nint)reg + 7576)) = 0;
        }
        *((int*) ((nint)reg + 7568)) = 0;
        segundoBuffer = (uint) (*((int*) ((nint)reg + 7580)));
        if (segundoBuffer != 0)
        {
            CoTaskMemFree(segundoBuffer);
            *((int*) ((nint)reg + 7580)) = 0;
        }
        *((int*) ((nint)reg + 7572)) = 0;
    }

    /// <summary>
    /// Delegates to the shared GetAutoRunState by viewing the service as its base object.
    /// </summary>
    internal static unsafe int  MDFeImpressao_GetAutoRunState  (CMDFeImpressaoServico*  c) {
        return GetAutoRunState((CNFeWKBase*) c);
    }

    /// <summary>
    /// Reports a fixed interval of 5000 and always succeeds with 0, for comparison with 60000 in
    /// NFeWKBase_GetIntervalo and 1000 in EmissaoNFe_GetIntervalo.
    /// </summary>
    internal static unsafe int  MDFeImpressao_GetIntervalo  (CMDFeImpressaoServico*  c,  int*  iIntervalo) {
        *iIntervalo = 5000;
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool  MDFeImpressao_DevoInterromper  (CMDFeImpressaoServico*  c) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool  MDFeImpressao_DevoInterromperServico  (CMDFeImpressaoServico*  c) {
        return false;
    }

    /// <summary>
    /// Fixed class-type code for this service; each service callback set returns its own constant.
    /// </summary>
    internal static unsafe uint  MDFeImpressao_GetClassType  (CMDFeImpressaoServico*  c) {
        return 25U;
    }

    /// <summary>
    /// Bounds-checked access to a 4-byte element: the int at offset 8 is the count and the int at
    /// offset 4 is the base address. Index 2 on a base of 1000 yields address 1008.
    /// </summary>
    internal static unsafe int*  GetElementAt  (tq*  c,  int  nIndex) {
        if (nIndex >= 0 && nIndex < *((int*) ((nint)c + 8)))
        {
            return (int*) (nIndex * 4 + *((int*) ((nint)c + 4)));
        }
        // Negative or too-large indexes raise the MFC invalid-argument exception; the null return
        // only follows if that call comes back.
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Stores 6 or 2 at offset 344 depending on the flag; other code reading that field decides
    /// what the value means.
    /// </summary>
    internal static unsafe void  SetExportarChavePrivada  (CNFeCertificados*  c,  [MarshalAs(UnmanagedType.U1)]  bool  bExportarChavePrivada) {
        if (bExportarChavePrivada)
        {
            *((int*) ((nint)c + 344)) = 6;
        }
        else
        {
            *((int*) ((nint)c + 344)) = 2;
        }
    }

    /// <summary>
    /// Passes the two lists embedded at offsets 348 and 376 of the certificate object to their
    /// release routines.
    /// </summary>
    internal static unsafe void  ReleaseCertificadosListas  (CNFeCertificados*  c) {
        mjq((uc*) ((nint)c + 348));
        mjg((ud*) ((nint)c + 376));
    }

    /// <summary>
    /// Hands the buffer pointer at offset 4 to mdz only when it is non-null; the pointer itself is
    /// left unchanged.
    /// </summary>
    internal static unsafe void  ReleaseVectorBuffer  (std.ua*  c) {
        uint buffer = (uint) (*((int*) ((nint)c + 4)));
        if (buffer != 0)
        {
            mdz(buffer);
        }
    }

    /// <summary>
    /// Moves nCount 2-byte values through the archive, choosing the direction from bit 0 of the int
    /// at offset 24 of the archive: clear uses nkp, set uses nko. A zero count with a null pointer
    /// is allowed and does nothing.
    /// </summary>
    internal static unsafe void  SerializeUShortArray  (CArchive*  ar,  ushort*  pElements,  int  nCount) {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint restantesLeitura;
        uint restantesEscrita;
        uint quantidadeLeitura;
        ushort* posicaoLeitura;
        if ( (*((int*) ((nint)ar + 24)) & 1) == 0L)
        {
            restantesEscrita = (uint) nCount;
            uint quantidadeEscrita;
            ushort* posicaoEscrita = pElements;
            if ( (uint) nCount > 0U)
            {
                do
                {
                    int blocoEscrita;
                    // Blocks are capped at 1073741823 elements so that the byte size, 1073741823 *
                    // 2 = 2147483646, still fits in a positive int for the pointer step below.
                    if (restantesEscrita >= 1073741823U)
                    {
                        blocoEscrita = 1073741823;
                    }
                    else
                    {
                        blocoEscrita = (int) restantesEscrita;
                    }
                    quantidadeEscrita = (uint) blocoEscrita;
                    nkp(ar, (void*) posicaoEscrita, quantidadeEscrita * 2U);
                    restantesEscrita -= quantidadeEscrita;
                    // Advances by the bytes just handled, so the next block starts right after the
                    // previous one.
                    posicaoEscrita = (ushort*) ( (int) ( quantidadeEscrita * 2U ) + (nint)posicaoEscrita );
                }
                while (restantesEscrita > 0U);
            }
        }
        else 
        {
            restantesLeitura = (uint) nCount;
            posicaoLeitura = pElements;
            if ( (uint) nCount > 0U)
            {
                do
                {
                    int blocoLeitura;
                    if (restantesLeitura >= 1073741823U)
                    {
                        blocoLeitura = 1073741823;
                    }
                    else
                    {
                        blocoLeitura = (int) restantesLeitura;
                    }
                    quantidadeLeitura = (uint) blocoLeitura;
                    uint tamanho = quantidadeLeitura * 2U;
                    // nko must report exactly the requested byte count; any shortfall raises an
                    // archive exception and stops the loop.
                    if (nko(ar, (void*) posicaoLeitura, tamanho) != tamanho)
                    {
                        AfxThrowArchiveException(3, 0);
                        break;
                    }
                    restantesLeitura -= quantidadeLeitura;
                    posicaoLeitura = (ushort*) ( (int) ( quantidadeLeitura * 2U ) + (nint)posicaoLeitura );
                }
                while (restantesLeitura > 0U);
            }
        }
    }

    /// <summary>
    /// Same chunked transfer as SerializeUShortArray, for records 564 bytes wide.
    /// </summary>
    internal static unsafe void  SerializeCertificadoInfoArray  (CArchive*  ar,  CWKDadosDF_CertificadoInfo*  pElements,  int  nCount) {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint restantesLeitura;
        uint restantesEscrita;
        CWKDadosDF_CertificadoInfo* posicaoLeitura;
        CWKDadosDF_CertificadoInfo* posicaoEscrita;
        uint tamanhoLido;
        uint tamanhoLeitura;
        uint quantidadeLeitura;
        if ( (*((int*) ((nint)ar + 24)) & 1) == 0L)
        {
            restantesEscrita = (uint) nCount;
            posicaoEscrita = pElements;
            if ( (uint) nCount > 0U)
            {
                do
                {
                    int blocoEscrita;
                    // Cap of 3807595 records keeps the block size at 3807595 * 564 = 2147483580
                    // bytes, just under the int maximum.
                    if (restantesEscrita >= 3807595U)
                    {
                        blocoEscrita = 3807595;
                    }
                    else
                    {
                        blocoEscrita = (int) restantesEscrita;
                    }
                    uint tamanhoEscrita;
                    uint quantidadeEscrita = (uint) blocoEscrita;
                    tamanhoEscrita = unchecked ( quantidadeEscrita * 564U );
                    nkp(ar, (void*) posicaoEscrita, tamanhoEscrita);
                    restantesEscrita -= quantidadeEscrita;
                    posicaoEscrita = (CWKDadosDF_CertificadoInfo*) ( (int) tamanhoEscrita + (nint)posicaoEscrita );
                }
                while (restantesEscrita > 0U);
            }
        }
        else 
        {
            restantesLeitura = (uint) nCount;
            posicaoLeitura = pElements;
            if ( (uint) nCount > 0U)
            {
                do
                {
                    int blocoLeitura;
                    if (restantesLeitura >= 3807595U)
                    {
                        blocoLeitura = 3807595;
                    }
                    else
                    {
                        blocoLeitura = (int) restantesLeitura;
                    }
                    quantidadeLeitura = (uint) blocoLeitura;
                    tamanhoLeitura = quantidadeLeitura * 564U;
                    tamanhoLido = tamanhoLeitura;
                    // A short count from nko raises an archive exception with code 3 and ends the
                    // transfer.
                    if (nko(ar, (void*) posicaoLeitura, tamanhoLido) != tamanhoLido)
                    {
                        AfxThrowArchiveException(3, 0);
                        break;
                    }
                    restantesLeitura -= quantidadeLeitura;
                    posicaoLeitura = (CWKDadosDF_CertificadoInfo*) ( (int) tamanhoLeitura + (nint)posicaoLeitura );
                }
                while (restantesLeitura > 0U);
            }
        }
    }

    /// <summary>
    /// Equality predicate: returns 1 when ngm reports 0 for the element and the string held in
    /// pElement2, otherwise 0. Either null pointer raises an invalid-argument exception first.
    /// </summary>
    internal static unsafe int  CompareElements  (ATL.v*  pElement1,  sbyte**  pElement2) {
        if (pElement1 == null || pElement2 == null)
        {
            AfxThrowInvalidArgException();
        }
        sbyte* elemento = *((sbyte**) pElement2);
        return (byte) (ngm(pElement1, elemento) == 0L ? 1 : 0);
    }

    internal static unsafe int  PortalArmazenamento_GetAutoRunState  (CWKPortalArmazenamento*  c) {
        return GetAutoRunState((CNFeWKBase*) c);
    }

    internal static unsafe void  DeleteElements  (ul*  c) {
        mkj((un*) c);
    }

    /// <summary>
    /// Fixed interval of 5000 for the portal storage service; always succeeds with 0.
    /// </summary>
    internal static unsafe int  PortalArmazenamento_GetIntervalo  (CWKPortalArmazenamento*  c,  int*  iIntervalo) {
        *iIntervalo = 5000;
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool  PortalArmazenamento_DevoInterromper  (CWKPortalArmazenamento*  c) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool  PortalArmazenamento_DevoInterromperServico  (CWKPortalArmazenamento*  c) {
        return false;
    }

    internal static unsafe uint  PortalArmazenamento_GetClassType  (CWKPortalArmazenamento*  c) {
        return 15U;
    }

    /// <summary>
    /// Maps a storage result to a Portuguese message. The switch is on the value minus 1, so value
    /// 1 gives "Ok", value 2 gives the invalid-login text and value 9 gives the login-for-issuer
    /// text.
    /// </summary>
    internal static unsafe string  ResultadoGuardaNFeToString  (CWKPortalArmazenamento*  c,  ResultadoGuardaNFe  Erro) {
        _ = string.Empty;
        string retorno;
        switch ((int) Erro - 1)
        {
            case 0: 
            {
                retorno = "Ok";
                break;
            }
            case 1: 
            {
                retorno = "Login inválido";
                break;
            }
            case 2: 
            {
                retorno = "XML inválido";
                break;
            }
            case 3: 
            {
                retorno = "Já recebido";
                break;
            }
            case 4: 
            {
                retorno = "Nota original inexistente";
                break;
            }
            case 5: 
            {
                retorno = "Erro ao acessar o Banco de Dados";
                break;
            }
            case 6: 
            {
                retorno = "Erro ao gravar arquivo no Portal";
                break;
            }
            case 7: 
            {
                retorno = "Tipo de ambiente do xml invalido ao enviar para o portal";
                break;
            }
            case 8: 
            {
                retorno = "Login inválido para o CNPJ emissor";
                break;
            }
            // Any other value, including 0 and anything above 9, yields "Erro desconhecido: "
            // followed by the enum formatted by string.Format.
            default: 
            {
                retorno = string.Format("Erro desconhecido: {0}", (object) Erro);
                break;
            }
        }
        return retorno;
    }

    /// <summary>
    /// Shared auto-run state query used by the service-specific GetAutoRunState callbacks.
    /// </summary>
    internal static unsafe int  GetAutoRunState  (CNFeWKBase*  c) {
        return oqm((CAutoRun*) c);
    }

    /// <summary>
    /// Default interval of 60000 for the base object; the services above override it with 5000 or
    /// 1000.
    /// </summary>
    internal static unsafe int  NFeWKBase_GetIntervalo  (CNFeWKBase*  c,  int*  iIntervalo) {
        *iIntervalo = 60000;
        return 0;
    }

    internal static unsafe void  NFeWKBase_Close  (CNFeWKBase*  c) {
    }

    /// <summary>
    /// Returns the first EnviosSefaz element anywhere in the document; when there is none, the node
    /// list indexer yields null.
    /// </summary>
    internal static System.Xml.XmlNode  GetEnviosSefaz  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNodeList xmlNodes = xmlDoc.GetElementsByTagName("EnviosSefaz");
        if (xmlNodes != null)
        {
            return xmlNodes[0];
        }
        return null;
    }

    /// <summary>
    /// Same lookup for the first RetornosSefaz element.
    /// </summary>
    internal static System.Xml.XmlNode  GetRetornosSefaz  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNodeList xmlNodes = xmlDoc.GetElementsByTagName("RetornosSefaz");
        if (xmlNodes != null)
        {
            return xmlNodes[0];
        }
        return null;
    }

    /// <summary>
    /// Same lookup for the first ControleExecucao element, which the flag helpers below read from.
    /// </summary>
    internal static System.Xml.XmlNode  GetControleExecucao  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNodeList xmlNodes = xmlDoc.GetElementsByTagName("ControleExecucao");
        if (xmlNodes != null)
        {
            return xmlNodes[0];
        }
        return null;
    }

    /// <summary>
    /// Returns the Assinar child of ControleExecucao, or null when either the control node or the
    /// child is absent. The helpers down to GetCriarURLQRCodeMDFe follow this same pattern with
    /// their own child names.
    /// </summary>
    internal static System.Xml.XmlNode  GetAssinar  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNode xmlNode = GetControleExecucao(xmlDoc);
        System.Xml.XmlElement xmlElement;
        if (xmlNode != null)
        {
            xmlElement = xmlNode["Assinar"];
        }
        else
        {
            xmlElement = null;
        }
        return xmlElement;
    }

    internal static System.Xml.XmlNode  GetValidar  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNode xmlNode = GetControleExecucao(xmlDoc);
        System.Xml.XmlElement xmlElement;
        if (xmlNode != null)
        {
            xmlElement = xmlNode["Validar"];
        }
        else
        {
            xmlElement = null;
        }
        return xmlElement;
    }

    internal static System.Xml.XmlNode  GetTransmitirLote  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNode xmlNode = GetControleExecucao(xmlDoc);
        System.Xml.XmlElement xmlElement;
        if (xmlNode != null)
        {
            xmlElement = xmlNode["TransmitirLote"];
        }
        else
        {
            xmlElement = null;
        }
        return xmlElement;
    }

    /// <summary>
    /// Returns the element node, not its text, so callers parse the timeout value themselves.
    /// </summary>
    internal static System.Xml.XmlNode  GetTimeoutTransmitirLote  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNode xmlNode = GetControleExecucao(xmlDoc);
        System.Xml.XmlElement xmlElement;
        if (xmlNode != null)
        {
            xmlElement = xmlNode["TimeoutTransmitirLote"];
        }
        else
        {
            xmlElement = null;
        }
        return xmlElement;
    }

    internal static System.Xml.XmlNode  GetEnviarEPEC  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNode xmlNode = GetControleExecucao(xmlDoc);
        System.Xml.XmlElement xmlElement;
        if (xmlNode != null)
        {
            xmlElement = xmlNode["EnviarEPEC"];
        }
        else
        {
            xmlElement = null;
        }
        return xmlElement;
    }

    internal static System.Xml.XmlNode  GetEnviarNFCe  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNode xmlNode = GetControleExecucao(xmlDoc);
        System.Xml.XmlElement xmlElement;
        if (xmlNode != null)
        {
            xmlElement = xmlNode["EnviarNFCe"];
        }
        else
        {
            xmlElement = null;
        }
        return xmlElement;
    }

    internal static System.Xml.XmlNode  GetConsultarRecibo  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNode xmlNode = GetControleExecucao(xmlDoc);
        System.Xml.XmlElement xmlElement;
        if (xmlNode != null)
        {
            xmlElement = xmlNode["ConsultarRecibo"];
        }
        else
        {
            xmlElement = null;
        }
        return xmlElement;
    }

    internal static System.Xml.XmlNode  GetCriarURLQRCodeNFCe  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNode xmlNode = GetControleExecucao(xmlDoc);
        System.Xml.XmlElement xmlElement;
        if (xmlNode != null)
        {
            xmlElement = xmlNode["CriarURLQRCodeNFCe"];
        }
        else
        {
            xmlElement = null;
        }
        return xmlElement;
    }

    internal static System.Xml.XmlNode  GetCriarURLQRCodeMDFe  (System.Xml.XmlDocument  xmlDoc) {
        System.Xml.XmlNode xmlNode = GetControleExecucao(xmlDoc);
        System.Xml.XmlElement xmlElement;
        if (xmlNode != null)
        {
            xmlElement = xmlNode["CriarURLQRCodeMDFe"];
        }
        else
        {
            xmlElement = null;
        }
        return xmlElement;
    }

    /// <summary>
    /// Looks only among the direct children of the root element, unlike the helpers above, which
    /// search the whole document; null when there is no document or no such child.
    /// </summary>
    internal static System.Xml.XmlNode  GetContingencia  (System.Xml.XmlDocument  xmlDoc) {
        if (xmlDoc != null)
        {
            return xmlDoc.DocumentElement["Contingencia"];
        }
        return null;
    }

    /// <summary>
    /// Picks the first non-empty null-terminated string among three fixed fields of the record,
    /// tried in order at offsets 240, 4036 and 492. Returns null when all three start with a zero
    /// byte.
    /// </summary>
    internal static unsafe string  RetEmailFromCFRT  (CNFeWKBase*  c,  CWKCFRTDados*  dadosCFRT) {
        string email = null;
        CWKCFRTDados* primeiroCampo = (CWKCFRTDados*) ((nint)dadosCFRT + 240);
        if (*((sbyte*) primeiroCampo) != 0L)
        {
            email = new string((sbyte*) primeiroCampo);
        }
        else
        {
            CWKCFRTDados* segundoCampo = (CWKCFRTDados*) ((nint)dadosCFRT + 4036);
            if (*((sbyte*) segundoCampo) != 0L)
            {
                email = new string((sbyte*) segundoCampo);
            }
            else
            {
                CWKCFRTDados* terceiroCampo = (CWKCFRTDados*) ((nint)dadosCFRT + 492);
                if (*((sbyte*) terceiroCampo) != 0L)
                {
                    email = new string((sbyte*) terceiroCampo);
                }
            }
        }
        return email;
    }

    /// <summary>
    /// Replaces every {xpath}expression{/xpath} placeholder in Text and returns the result. For "N
    /// {xpath}//NFe:nNF{/xpath}" the start is 2, the closing tag is 7 + 9 = 16 characters later,
    /// the inner expression is the 9 characters after the opening tag, and the whole 24-character
    /// token is what gets replaced.
    /// </summary>
    internal static unsafe string  AjustarTextoImpressao  (CNFeWKBase*  c,  string  Text,  System.Xml.XmlDocument  XMLNFe,  string  sURL) {
        string erro;
        string expressao = null;
        int XPos;
        System.Exception ex;
        string xpath;
        string sXPath;
        string Resultado;
        System.IO.StringWriter swResult;
        System.Xml.Xsl.XslCompiledTransform transform;
        int sXPathTamanho;
        string fimTag;
        System.Xml.XmlTextReader reader;
        System.IO.StringReader sr;
        System.Xml.XmlTextReader readerTransform;
        System.IO.StringReader srTransform = null;
        readerTransform = null;
        transform = null;
        sr = null;
        reader = null;
        swResult = null;
        Resultado = null;
        ex = null;
        const string inicioTag = "{xpath}";
        fimTag = "{/xpath}";
        XPos = Text.IndexOf(inicioTag, 0);
        while (XPos != -1)
        {
            // Length from the opening tag to the closing tag; when no closing tag follows, IndexOf
            // gives -1, the length goes negative and Substring throws, outside the try block
            // below.
            sXPathTamanho = Text.IndexOf(fimTag, XPos) - XPos;
            sXPath = Text.Substring((int)(inicioTag.Length + XPos), (int)(sXPathTamanho - inicioTag.Length));
            xpath = Text.Substring((int)XPos, (int)(fimTag.Length + sXPathTamanho));
            // Two reserved names are filled from sURL instead of being evaluated as XPath.
            switch (sXPath)
            {
                case "WK_CAMPO_URL_SEFAZ": 
                {
                    if (!string.IsNullOrEmpty(sURL))
                    {
                        // Keeps only the part before '?', so "abc?p=1" becomes "abc"; an empty or
                        // null URL removes the placeholder.
                        int posicaoQuery = sURL.IndexOf("?");
                        Text = Text.Replace(xpath, posicaoQuery >= 0 ? sURL.Remove(posicaoQuery) : sURL);
                    }
                    else
                    {
                        Text = Text.Replace(xpath, string.Empty);
                    }
                    // String.Replace replaces every copy of the token, so the search restarts from
                    // the beginning of the new text.
                    XPos = Text.IndexOf(inicioTag, 0);
                    continue;
                }
                case "WK_CAMPO_URL_DANFE": 
                {
                    // The full URL is inserted, query string included; a null sURL makes Replace
                    // remove the token.
                    Text = Text.Replace(xpath, sURL);
                    XPos = Text.IndexOf(inicioTag, 0);
                    continue;
                }
            }
            expressao = string.Empty;
            try
            {
                // Builds a one-template text stylesheet whose value-of selects the placeholder
                // expression. It binds the NFe and sig prefixes so expressions can use them, and a
                // 'brazilian' decimal format with ',' for decimals and '.' for grouping for use
                // with format-number.
                expressao = expressao + "<?xml version='1.0' encoding='utf-8'?><xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform' xmlns:NFe='http://www.portalfiscal.inf.br/nfe' xmlns:sig='http://www.w3.org/2000/09/xmldsig#'>";
                expressao = expressao + "<xsl:output method=\"text\"/>";
                expressao = expressao + "<xsl:decimal-format name='brazilian' decimal-separator=',' grouping-separator='.' />";
                expressao = expressao + "<xsl:template match=\"/\">";
                expressao = expressao + string.Format("<xsl:value-of select=\"{0}\" />", (object) sXPath);
                expressao = expressao + "</xsl:template></xsl:stylesheet>";
                srTransform = new System.IO.StringReader(expressao);
                readerTransform = new System.Xml.XmlTextReader(srTransform);
                // A null resolver stops the stylesheet and, below, the NFe reader from resolving
                // external resources.
                readerTransform.XmlResolver = null;

                transform = new System.Xml.Xsl.XslCompiledTransform();

                transform.Load(readerTransform);

                // The transform runs over the document's serialized OuterXml, so unsaved in-memory
                // changes to XMLNFe are included.
                sr = new System.IO.StringReader(XMLNFe.OuterXml);
                reader = new System.Xml.XmlTextReader(sr);
                reader.XmlResolver = null;

                swResult = new System.IO.StringWriter();

                transform.Transform(reader, new System.Xml.Xsl.XsltArgumentList(), swResult);

                Resultado = swResult.ToString();
                System.Diagnostics.Trace.WriteLine(string.Format("{0} - {1}", (object) sXPath, (object) Resultado));
                // Every occurrence of this token receives the same result.
                Text = Text.Replace(xpath, Resultado);
            }
            catch (System.Exception excecao)
            {
                ex = excecao;
                erro = string.Empty;
                erro = erro + "Houve um erro na chamada de função";
                erro = erro + "<br><br>";
                erro = erro + "Message";
                erro = erro + "<br>";
                erro = erro + ex.Message;
                erro = erro + "<br><br>";
                erro = erro + "Source";
                erro = erro + "<br>";
                erro = erro + ex.Source;
                erro = erro + "<br><br>";
                erro = erro + "StackTrace";
                erro = erro + "<br>";
                erro = erro + ex.StackTrace;
                erro = erro + "<br><br>";
                erro = erro + "TargetSite";
                erro = erro + "<br>";
                erro = erro + ex.TargetSite.ToString();
                erro = erro + "<br><br>";
                erro = erro + "XLT";
                erro = erro + "<br>";
                erro = erro + mls(expressao, true, false);
                erro = erro + "<br>";
                Text = Text.Replace(xpath, erro.ToString());
            }
            // Rescans from position 0; since each pass replaces the current token, the loop ends
            // once no opening tag remains.
            XPos = Text.IndexOf(inicioTag, 0);
        }
        return Text;
    }

    /// <summary>
    /// Linear search of the master list embedded at offset 3140 of the base object for the branch
    /// whose pointer value equals iPonteiroFilial. Returns the first match, or null when none
    /// matches or the list is empty.
    /// </summary>
    internal static unsafe CWKDadosDF_MestreNFeFilial*  FilialNaNfePorPonteiro  (CNFeWKBase*  c,  ushort  iPonteiroFilial) {
        int PosicaoLista = 0;
        CWKDadosDF_MestreNFe* df_mestre_nfe = (CWKDadosDF_MestreNFe*) ((nint)c + 3140);
        while (PosicaoLista < oji(df_mestre_nfe))
        {
            if (iPonteiroFilial == ojg(omv(df_mestre_nfe, PosicaoLista)))
            {
                return ona(df_mestre_nfe, PosicaoLista);
            }
            // Checked addition turns an index overflow into an exception instead of a wrap to a
            // negative index.
            PosicaoLista = checked ( PosicaoLista + 1 );
        }
        return null;
    }

    /// <summary>
    /// Hashes the text encoded with Encoding.Default and appends each hash byte as a decimal number
    /// with no padding or separator, so bytes 10 and 255 give "10255" and the output length varies.
    /// </summary>
    internal static unsafe string  GetHashCodeSHA1  (CNFeWKBase*  c,  System.Security.Cryptography.SHA1  sha1Hash,  string  inputData) {
        int i;
        byte[] data = sha1Hash.ComputeHash(System.Text.Encoding.Default.GetBytes(inputData));

        System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();

        for (i = 0; i < data.Length; i++)
        {
            sBuilder.Append(data[i]);
        }
        return sBuilder.ToString();
    }

    /// <summary>
    /// Bounds-checked access to an 800-byte destination record: the int at offset 8 is the count,
    /// the int at offset 4 is the base, so index 3 lies 2400 bytes past the base.
    /// </summary>
    internal static unsafe tagREG_NFE_MESTRENFE_DESTINATARIOS_NFSNFEPS*  GetDestinatarioAt  (uq*  c,  int  nIndex) {
        if (nIndex >= 0 && nIndex < *((int*) ((nint)c + 8)))
        {
            return (tagREG_NFE_MESTRENFE_DESTINATARIOS_NFSNFEPS*) (nIndex * 800 + *((int*) ((nint)c + 4)));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Copies at most 9 characters of sIn into cOut as an ANSI string through mmy. cOut is emptied
    /// first, so a null sIn leaves an empty string. The temporary unmanaged copy is freed after mmy
    /// returns.
    /// </summary>
    internal static unsafe sbyte*  ParaAnsi  (string  sIn,  a.ur*  cOut) {
        *((sbyte*) cOut) = (sbyte) 0;
        if (sIn != null)
        {
            System.IntPtr memoria;
            sbyte* textoAnsi;
            uint tamanho;
            if ((uint) sIn.Length < 9U)
            {
                tamanho = (uint) sIn.Length;
            }
            else
            {
                tamanho = 9U;
            }
            System.IntPtr ponteiroAnsi = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int) tamanho));
            textoAnsi = (sbyte*) ponteiroAnsi.ToPointer();
            mmy(cOut, textoAnsi);
            memoria = new System.IntPtr((void*) textoAnsi);
            Marshal.FreeHGlobal(memoria);
        }
        return (sbyte*) cOut;
    }

    /// <summary>
    /// Same as the overload above but keeps at most 257 characters and copies through mmz.
    /// </summary>
    internal static unsafe sbyte*  ParaAnsi  (string  sIn,  a.hg*  cOut) {
        *((sbyte*) cOut) = (sbyte) 0;
        if (sIn != null)
        {
            System.IntPtr memoria;
            sbyte* textoAnsi;
            uint tamanho;
            if ((uint) sIn.Length < 257U)
            {
                tamanho = (uint) sIn.Length;
            }
            else
            {
                tamanho = 257U;
            }
            System.IntPtr ponteiroAnsi = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int) tamanho));
            textoAnsi = (sbyte*) ponteiroAnsi.ToPointer();
            mmz(cOut, textoAnsi);
            memoria = new System.IntPtr((void*) textoAnsi);
            Marshal.FreeHGlobal(memoria);
        }
        return (sbyte*) cOut;
    }

    /// <summary>
    /// Same again with a limit of 1601 characters, copying through mna.
    /// </summary>
    internal static unsafe sbyte*  ParaAnsi  (string  sIn,  a.us*  cOut) {
        *((sbyte*) cOut) = (sbyte) 0;
        if (sIn != null)
        {
            System.IntPtr memoria;
            sbyte* textoAnsi;
            uint tamanho;
            if ((uint) sIn.Length < 1601U)
            {
                tamanho = (uint) sIn.Length;
            }
            else
            {
                tamanho = 1601U;
            }
            System.IntPtr ponteiroAnsi = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int) tamanho));
            textoAnsi = (sbyte*) ponteiroAnsi.ToPointer();
            mna(cOut, textoAnsi);
            memoria = new System.IntPtr((void*) textoAnsi);
            Marshal.FreeHGlobal(memoria);
        }
        return (sbyte*) cOut;
    }

    /// <summary>
    /// True for note-type codes 2, 3, 5, 6, 8 and 16.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool  EhNFSaida  (byte  cTipoNF) {
        bool funcResult;
        switch (cTipoNF)
        {
            case 2:
            case 3:
            case 5:
            case 6:
            case 8:
            case 16:
            {
                funcResult = true;
                break;
            }
            default: 
            {
                funcResult = false;
                break;
            }
        }
        return funcResult;
    }

    /// <summary>
    /// True for codes 1, 4, 7, 9, 11, 13, 14 and 15; codes 0, 10, 12 and anything above 16 fall in
    /// neither this set nor the one in EhNFSaida.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool  EhNFEntrada  (byte  cTipoNF) {
        bool funcResult;
        switch (cTipoNF)
        {
            case 1:
            case 4:
            case 7:
            case 9:
            case 11:
            case 13:
            case 14:
            case 15:
            {
                funcResult = true;
                break;
            }
            default: 
            {
                funcResult = false;
                break;
            }
        }
        return funcResult;
    }

    internal static unsafe int  DistribuicaoNFe_GetAutoRunState  (CDistribuicaoNFeServico*  c) {
        return GetAutoRunState((CNFeWKBase*) c);
    }

    /// <summary>
    /// Fixed interval of 5000 for the distribution service; always succeeds with 0.
    /// </summary>
    internal static unsafe int  DistribuicaoNFe_GetIntervalo  (CDistribuicaoNFeServico*  c,  int*  iIntervalo) {
        *iIntervalo = 5000;
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool  DistribuicaoNFe_DevoInterromper  (CDistribuicaoNFeServico*  c) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool  DistribuicaoNFe_DevoInterromperServico  (CDistribuicaoNFeServico*  c) {
        return false;
    }

    internal static unsafe uint  DistribuicaoNFe_GetClassType  (CDistribuicaoNFeServico*  c) {
        return 13U;
    }

    internal static unsafe void  ReleaseNFeSincronizacao  (CNFeSincronizacao*  c) {
        nkj((CWKBaseParaRotinas*) c);
    }

    /// <summary>
    /// The emission service uses the shortest interval here, 1000.
    /// </summary>
    internal static unsafe int  EmissaoNFe_GetIntervalo  (CEmissaoNFeServico*  c,  int*  iIntervalo) {
        *iIntervalo = 1000;
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool  EmissaoNFe_GetImpressaoEmThread  (CEmissaoNFeServico*  c) {
        return true;
    }

    /// <summary>
    /// Checks the change-notification member at offset 6480 first; a non-zero result is returned at
    /// once and the member at offset 6500 is not checked. Otherwise both may set bEventoGerado and
    /// the method returns 0 whatever mrw does.
    /// </summary>
    internal static unsafe int  EmissaoNFe_VerificarEventos  (CEmissaoNFeServico*  c,  bool*  bEventoGerado) {
        int funcResult = noe((CWKChangeNotificationEvent*) ((nint)c + 6480), bEventoGerado);
        if (funcResult != 0)
        {
            return funcResult;
        }
        mrw((CEmissaoNFeServicoReplicado*) ((nint)c + 6500), bEventoGerado);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool  EmissaoNFe_DevoInterromper  (CEmissaoNFeServico*  c) {
        return false;
    }

    internal static unsafe uint  EmissaoNFe_GetClassType  (CEmissaoNFeServico*  c) {
        return 12U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool  EmissaoNFe_IsStateAutoRun  (CEmissaoNFeServico*  c) {
        // The service pointer sits 6476 bytes into the enclosing object, so subtracting 6476
        // reaches its start; the callbacks down to EmissaoNFe_WriteLogException use the same
        // adjustment.
        return noj((CAutoRun*)((nint)c - 6476));
    }

    internal static unsafe uint  EmissaoNFe_GetAutoRunClassType  (CEmissaoNFeServico*  c) {
        return otn((CAutoRun*)((nint)c - 6476));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool  EmissaoNFe_SetFimDeAtividades  (CEmissaoNFeServico*  c) {
        return nol((CAutoRun*)((nint)c - 6476));
    }

    internal static unsafe int  EmissaoNFe_SetNotificaErro  (CEmissaoNFeServico*  c,  ushort  wType,  ushort  wCategory,  sbyte*  cMensagem) {
        return nmm((CAutoRun*)((nint)c - 6476), wType, wCategory, cMensagem);
    }

    internal static unsafe void  EmissaoNFe_WriteLogException  (CEmissaoNFeServico*  c,  System.Exception  e) {
        mmm((CNFeWKBase*)((nint)c - 6476), e);
    }

    internal static unsafe void  EmissaoNFe_CriarCaminhosDeSalvarXML  (CEmissaoNFeServico*  c,  CWKDadosDF_MestreNFe*  df_mestre_nfe) {
        // 6476 - 3336 = 3140, so c - 3336 is the same master list that FilialNaNfePorPonteiro
        // finds at offset 3140 of the enclosing object; it is passed as the second argument to
        // otm.
        otm(df_mestre_nfe, (CWKDadosDF_MestreNFe*)((nint)c - 3336));
    }

    internal static unsafe void  ReleaseContainer  (vb*  c) {
        mpq((std.vc*) c);
    }

    /// <summary>
    /// Returns the address of the last 4-byte element. With a count of 0 it returns the address of
    /// the object's own field at offset 20, so callers always get a non-null pointer.
    /// </summary>
    internal static unsafe uint*  GetLastElement  (ul*  c) {
        int ultimoIndice;
        int quantidade = *((int*) ((nint)c + 8));
        if (quantidade == 0)
        {
            return (uint*) ((nint)c + 20);
        }
        ultimoIndice = quantidade - 1;
        if (ultimoIndice >= 0 && ultimoIndice < quantidade)
        {
            return (uint*) (ultimoIndice * 4 + *((int*) ((nint)c + 4)));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Transfers the element count before the records. In the nko direction the count from nkq is
    /// passed to mqv first, so the base at offset 4 and the count at offset 8 read afterwards
    /// reflect that call.
    /// </summary>
    internal static unsafe void  SerializeDestinatarios  (uq*  c,  CArchive*  ar) {
        if ((*((int*) ((nint)ar + 24)) & 1) == 0L)
        {
            nkr(ar, (uint) (*((int*) ((nint)c + 8))));
        }
        else
        {
            uint nNewMax = nkq(ar);
            mqv(c, (int) nNewMax, -1);
        }
        SerializeDestinatariosArray(ar, (tagREG_NFE_MESTRENFE_DESTINATARIOS_NFSNFEPS*) (*((int*) ((nint)c + 4))), *((int*) ((nint)c + 8)));
    }

    /// <summary>
    /// Tells the CRT the buffer holds 300 bytes and returns its error code, 0 on success.
    /// </summary>
    internal static unsafe int  ItoaS  (int  _Value,  a.fn*  _Buffer,  int  _Radix) {
        return _itoa_s(_Value, (sbyte*) _Buffer, 300U, _Radix);
    }

    /// <summary>
    /// Same as ItoaS, using _ltoa_s with the same 300-byte size.
    /// </summary>
    internal static unsafe int  LtoaS  (int  _Value,  a.fn*  _Buffer,  int  _Radix) {
        return _ltoa_s(_Value, (sbyte*) _Buffer, 300U, _Radix);
    }

    /// <summary>
    /// Same chunked transfer as the other array helpers, for 800-byte destination records.
    /// </summary>
    internal static unsafe void  SerializeDestinatariosArray  (CArchive*  ar,  tagREG_NFE_MESTRENFE_DESTINATARIOS_NFSNFEPS*  pElements,  int  nCount) {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint restantesLeitura;
        uint restantesEscrita;
        tagREG_NFE_MESTRENFE_DESTINATARIOS_NFSNFEPS* posicaoLeitura;
        tagREG_NFE_MESTRENFE_DESTINATARIOS_NFSNFEPS* posicaoEscrita;
        uint tamanhoLido;
        uint tamanhoLeitura;
        uint quantidadeLeitura;
        if ( (*((int*) ((nint)ar + 24)) & 1) == 0L)
        {
            restantesEscrita = (uint) nCount;
            posicaoEscrita = pElements;
            if ( (uint) nCount > 0U)
            {
                do
                {
                    int blocoEscrita;
                    // The cap of 2684354 records keeps a block at 2684354 * 800 = 2147483200
                    // bytes, within a positive int.
                    if (restantesEscrita >= 2684354U)
                    {
                        blocoEscrita = 2684354;
                    }
                    else
                    {
                        blocoEscrita = (int) restantesEscrita;
                    }
                    uint tamanhoEscrita;
                    uint quantidadeEscrita = (uint) blocoEscrita;
                    tamanhoEscrita = unchecked ( quantidadeEscrita * 800U );
                    nkp(ar, (void*) posicaoEscrita, tamanhoEscrita);
                    restantesEscrita -= quantidadeEscrita;
                    posicaoEscrita = (tagREG_NFE_MESTRENFE_DESTINATARIOS_NFSNFEPS*) ((int) tamanhoEscrita + (nint)posicaoEscrita );
                }
                while (restantesEscrita > 0U);
            }
        }
        else 
        {
            restantesLeitura = (uint) nCount;
            posicaoLeitura = pElements;
            if ( (uint) nCount > 0U)
            {
                do
                {
                    int blocoLeitura;
                    if (restantesLeitura >= 2684354U)
                    {
                        blocoLeitura = 2684354;
                    }
                    else
                    {
                        blocoLeitura = (int) restantesLeitura;
                    }
                    quantidadeLeitura = (uint) blocoLeitura;
                    tamanhoLeitura = quantidadeLeitura * 800U;
                    tamanhoLido = tamanhoLeitura;
                    // Any short count from nko raises an archive exception and ends the transfer.
                    if (nko(ar, (void*) posicaoLeitura, tamanhoLido) != tamanhoLido)
                    {
                        AfxThrowArchiveException(3, 0);
                        break;
                    }
                    restantesLeitura -= quantidadeLeitura;
                    posicaoLeitura = (tagREG_NFE_MESTRENFE_DESTINATARIOS_NFSNFEPS*) ((int) tamanhoLeitura + (nint)posicaoLeitura );
                }
                while (restantesLeitura > 0U);
            }
        }
    }
}
