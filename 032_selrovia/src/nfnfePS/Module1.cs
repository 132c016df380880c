/*
 * Reads fiscal web-service reply XML (the NF-e retInutNFe, the MDF-e retEventoMDFe and
 * retEnviMDFe, and the CT-e retConsStatServCte replies) into records that callers pass in by
 * pointer. Each reader first asks obterTipoNFe to classify the element and stops when that gives
 * null or an m_iTipo of zero; three of them then branch on the m_Versao prefix. Each field is
 * found with NoPorXPath and then either converted to a number or handed to StringParaCharArray. A
 * node that is not found leaves its record field unchanged. Three readers catch exceptions and
 * pass them, with the connection, to TrataExcecaoBasica2. Both lerRetornoEvento overloads let
 * exceptions reach the caller, and the outer one hands the nested retEventoMDFe element to the
 * inner one.
 */
using System;
using System.Xml;

namespace nfnfePS
{
    static partial class Module1
    {
        /// <summary>
        /// Fills *pReg_nfe_ret from a retInutNFe reply. Every field is written through the pointer,
        /// and the pointer is also handed to the error handler on failure, so it must point at a
        /// live record for the whole call.
        /// </summary>
        unsafe static internal void lerRetornoInutiliza(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_NFEINUTILIZACAO_RET_NFSNFEPS* pReg_nfe_ret)
        {
            // Any failure below goes to TrataExcecaoBasica2 instead of escaping to the caller.
            // That covers the explicit throw for an unrecognised element and any FormatException
            // or OverflowException from the Convert calls.
            try
            {
                // The classification feeds both the guard and the version branch, so it must run
                // before any field is read.
                CNFE_TipoXML oTipo = obterTipoNFe(c, xmlElement);

                // A null result or an m_iTipo of 0 means the element was not recognised. That case
                // skips straight to the throw, so no field is filled before the error path runs.
                if (oTipo != null && oTipo.m_iTipo != 0)
                {

                    //v2.0
                    if (oTipo.m_Versao.StartsWith("2.") == true)
                    {
                        // Only versions beginning with "2." take this branch; every other version
                        // goes to the else branch. That branch reads the same paths in the same
                        // order, so a change here must be repeated there.
                        const string xmlnsn = "http://www.portalfiscal.inf.br/nfe";
                        // The leading slash makes this an absolute XPath expression. In XPath
                        // terms it matches retInutNFe anywhere in xmlDoc, not only below
                        // xmlElement.
                        XmlNode node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/@versao");

                        if (node_ret != null)
                        {
                            // Dots are removed before parsing so the version becomes a whole
                            // number: "2.00" becomes "200" and is stored as 200. Text that still
                            // holds non-digits, or that exceeds 65535, throws and lands in the
                            // catch.
                            pReg_nfe_ret->versao = Convert.ToUInt16(node_ret.InnerText.Replace(".", ""));
                        }

                        // Id is an attribute of infInut, hence the @ step; the other fields read
                        // below are child elements of infInut.
                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/@Id");
                        if (node_ret != null)
                        {
                            // Only an existing node is copied. A missing Id keeps whatever the
                            // caller's record already held, so a reused record shows old text
                            // unless the caller clears it first.
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->Id);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:tpAmb");
                        if (node_ret != null)
                        {
                            // The text is parsed as an int and then narrowed to sbyte. In the
                            // default unchecked context the cast keeps the low byte, so values
                            // such as 1 or 2 arrive unchanged.
                            pReg_nfe_ret->tpAmb = (sbyte)Convert.ToInt32(node_ret.InnerText);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:verAplic");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->verAplic);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:cStat");
                        if (node_ret != null)
                        {
                            // This reader checks only that the node exists. A cStat element with
                            // empty text therefore makes Convert.ToInt32 throw FormatException,
                            // and the catch runs with the fields read so far already written.
                            pReg_nfe_ret->cStat = Convert.ToInt32(node_ret.InnerText);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:xMotivo");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->xMotivo);

                        }

                        // cUF, ano, CNPJ, mod, serie, nNFIni and nNFFin are passed on as text, so
                        // no numeric range or format check is applied to them here.
                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:cUF");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->cUF);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:ano");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->ano);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:CNPJ");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->CNPJ);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:mod");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->mod);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:serie");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->serie);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:nNFIni");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->nNFIni);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:nNFFin");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->nNFFin);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:dhRecbto");
                        if (node_ret != null)
                        {
                            // dhRecbto is not parsed as a date here; its text goes to
                            // StringParaCharArray as received.
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->dhRecbto);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:nProt");
                        if (node_ret != null)
                        {
                            // The text is parsed as unsigned 64-bit and then cast to long. A minus
                            // sign is rejected with OverflowException, and an all-digit value such
                            // as 135000000000001 keeps its value.
                            pReg_nfe_ret->nProt = (long)Convert.ToUInt64(node_ret.InnerText);
                        }
                    }
                    //demais versões
                    else
                    {
                        // Reached for every m_Versao that does not start with "2.". Its paths and
                        // conversions match the branch above field for field.
                        const string xmlnsn = "http://www.portalfiscal.inf.br/nfe";

                        XmlNode node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/@versao");
                        if (node_ret != null)
                        {
                            // Same dot-stripping rule: "4.00" becomes 400.
                            pReg_nfe_ret->versao = Convert.ToUInt16(node_ret.InnerText.Replace(".", ""));
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/@Id");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->Id);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:tpAmb");
                        if (node_ret != null)
                        {
                            pReg_nfe_ret->tpAmb = (sbyte)Convert.ToInt32(node_ret.InnerText);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:verAplic");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->verAplic);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:cStat");
                        if (node_ret != null)
                        {
                            pReg_nfe_ret->cStat = Convert.ToInt32(node_ret.InnerText);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:xMotivo");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->xMotivo);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:cUF");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->cUF);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:ano");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->ano);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:CNPJ");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->CNPJ);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:mod");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->mod);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:serie");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->serie);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:nNFIni");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->nNFIni);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:nNFFin");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->nNFFin);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:dhRecbto");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->dhRecbto);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "NFe", xmlnsn, "/descendant::NFe:retInutNFe/NFe:infInut/NFe:nProt");
                        if (node_ret != null)
                        {
                            // The same unsigned parse and cast to long as in the "2." branch, so
                            // the two branches treat a negative protocol number alike.
                            pReg_nfe_ret->nProt = (long)Convert.ToUInt64(node_ret.InnerText);
                        }
                    }
                }
                else
                {
                    // Thrown inside the try, so it never reaches the caller; TrataExcecaoBasica2
                    // receives it like any parse failure.
                    throw new Exception("não foi possível identificar o Schema e a versão");
                }
            }
            catch (Exception excecao)
            {
                // The specific record pointer is cast to the base record pointer type so that one
                // handler takes every return record; the connection pointer c goes along with it.
                TrataExcecaoBasica2(excecao, c, (tagREG_BASE_RET_NFSNFEPS*)pReg_nfe_ret);
            }
        }
        // MDF-e
        unsafe static internal void lerRetornoEvento(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_MDFEEVENTONF_PROCEVENTONFE_NFSNFEPS* pRegprocEventoMDFe)
        {
            // This overload has no try block. The classification throw, any Convert failure and
            // anything the inner overload rethrows all propagate to the caller.
            CNFE_TipoXML oTipo = obterTipoNFe(c, xmlElement);

            if (oTipo != null && oTipo.m_iTipo != 0)
            {
                const string xmlnsn = "http://www.portalfiscal.inf.br/mdfe";

                // The path is relative ("./"), so the versao attribute is read from xmlElement
                // itself rather than searched for across the whole document.
                XmlNode node = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "./@versao");
                // Empty text is skipped as well as a missing node, so an empty versao attribute
                // leaves the record unchanged instead of throwing.
                if (node != null && string.IsNullOrEmpty(node.InnerText) == false)
                {
                    pRegprocEventoMDFe->versao = Convert.ToUInt16(node.InnerText.Replace(".", ""));
                }

                // The nested element is looked up as a direct child of xmlElement. When it is
                // absent, the embedded eventoRetorno record stays as the caller supplied it.
                XmlNode no_retEvento = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "./MDFe:retEventoMDFe");
                if (no_retEvento != null)
                {
                    // The pointer type of &pRegprocEventoMDFe->eventoRetorno selects the other
                    // lerRetornoEvento overload. That overload classifies the child element again
                    // and throws if that fails, and the exception escapes from here too.
                    lerRetornoEvento(c, xmlDoc, (XmlElement)no_retEvento, &pRegprocEventoMDFe->eventoRetorno);
                }

            }
            else
            {
                // Goes straight to the caller, because this overload has no catch.
                throw new Exception("não foi possível identificar o Schema e a versão");
            }

        }

        // MDF-e
        unsafe static internal void lerRetornoEvento(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_MDFEEVENTONF_RETEVENTO_NFSNFEPS* pReg_mdfe_ret)
        {
            // The catch only rethrows, so errors reach the caller with their original stack trace;
            // nothing is reported through TrataExcecaoBasica2 here.
            try
            {
                // Classification runs on the element passed in. When called from the outer
                // overload, that is the retEventoMDFe node it selected.
                CNFE_TipoXML oTipo = obterTipoNFe(c, xmlElement);

                if (oTipo != null && oTipo.m_iTipo != 0)
                {
                    const string xmlnsn = "http://www.portalfiscal.inf.br/mdfe";
                    // The outer overload passes the retEventoMDFe node, but this expression is
                    // absolute. In XPath terms it matches retEventoMDFe anywhere in xmlDoc; with
                    // one such element per document, both resolve to the same node.
                    XmlNode node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/@versao");
                    // Each field in this method needs non-empty text, so an empty element is
                    // skipped rather than making Convert throw.
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        pReg_mdfe_ret->versao = Convert.ToUInt16(node_ret.InnerText.Replace(".", ""));
                    }
                    // idLote is handed to StringParaCharArray as text, not parsed as a number.
                    node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:idLote");
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        StringParaCharArray(node_ret.InnerText, pReg_mdfe_ret->idLote);
                    }

                    node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:tpAmb");
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        // The value is narrowed from int to sbyte, so 1 or 2 is stored unchanged.
                        pReg_mdfe_ret->tpAmb = (sbyte)Convert.ToInt32(node_ret.InnerText);
                    }

                    node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:verAplic");
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        StringParaCharArray(node_ret.InnerText, pReg_mdfe_ret->verAplic);
                    }

                    node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:cOrgao");
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        // Parsed as unsigned 16-bit, so a leading minus sign throws
                        // OverflowException, then cast to short; a code such as 91 stays 91.
                        pReg_mdfe_ret->cOrgao = (short)Convert.ToUInt16(node_ret.InnerText);
                    }

                    node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:cStat");
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        pReg_mdfe_ret->cStat = Convert.ToInt32(node_ret.InnerText);

                    }

                    node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:xMotivo");
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        StringParaCharArray(node_ret.InnerText, pReg_mdfe_ret->xMotivo);
                    }

                    node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:chMDFe");
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        StringParaCharArray(node_ret.InnerText, pReg_mdfe_ret->chMDFe);
                    }

                    node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:tpEvento");
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        // Parsed as unsigned 32-bit and then cast to int, so "123456" gives 123456
                        // and text with a minus sign is rejected.
                        pReg_mdfe_ret->tpEvento = (int)Convert.ToUInt32(node_ret.InnerText);
                    }

                    node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:xEvento");
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        StringParaCharArray(node_ret.InnerText, pReg_mdfe_ret->xEvento);
                    }

                    node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:nSeqEvento");
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        // Unlike tpEvento, this is parsed directly as a signed int: "1" becomes 1,
                        // and negative text would be accepted.
                        pReg_mdfe_ret->nSeqEvento = Convert.ToInt32(node_ret.InnerText);
                    }

                    node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:dhRegEvento");
                    if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        StringParaCharArray(node_ret.InnerText, pReg_mdfe_ret->dhRegEvento);
                    }

					node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEventoMDFe/MDFe:infEvento/MDFe:nProt");
					if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                    {
                        // Here the protocol number is parsed directly as a signed 64-bit value.
                        // Unlike in lerRetornoInutiliza, negative text is accepted, and text above
                        // 9223372036854775807 throws OverflowException, which the rethrow passes
                        // to the caller.
                        pReg_mdfe_ret->nProt = Convert.ToInt64(node_ret.InnerText);
                    }
                    
                }
                else
                {
                    // Caught by the local catch and rethrown at once, so the caller sees this
                    // message.
                    throw new Exception("não foi possível identificar o Schema e a versão");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Fills a CT-e service-status record. Only m_Versao values beginning with "1.", "2." or
        /// "3." are parsed; any other recognised version returns with nothing written and no error.
        /// </summary>
        unsafe static internal void lerRetornoConsultaCte(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_CTESTATUSSERVICOCT_RET_NFSNFEPS* pReg_cte_ret)
        {
            try
            {
                CNFE_TipoXML oTipo = obterTipoNFe(c, xmlElement);

                if (oTipo != null && oTipo.m_iTipo != 0)
                {

                    //v1.0, v2.0 e v3.0
                    if (oTipo.m_Versao.StartsWith("1.") == true || oTipo.m_Versao.StartsWith("2.") == true
                        || oTipo.m_Versao.StartsWith("3.") == true)
                    {
                        const string xmlnsn = "http://www.portalfiscal.inf.br/cte";
                        // This is an absolute XPath expression again, so retConsStatServCte is
                        // matched anywhere in xmlDoc. Each field read below is a direct child of
                        // it.
                        XmlNode node_ret = NoPorXPath(xmlDoc, xmlElement, "CTe", xmlnsn, "/descendant::CTe:retConsStatServCte/@versao");

                        // As in the MDF-e event reader, each field here is skipped when its text
                        // is empty. Missing and empty elements therefore behave the same and leave
                        // the record field unchanged.
                        if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                        {
                            // For example, versao "3.00" becomes 300.
                            pReg_cte_ret->versao = Convert.ToUInt16(
                                node_ret.InnerText.Replace(".", ""));
                        }
                        node_ret = NoPorXPath(xmlDoc, xmlElement, "CTe", xmlnsn, "/descendant::CTe:retConsStatServCte/CTe:tpAmb");
                        if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                        {
                            pReg_cte_ret->tpAmb = (sbyte)Convert.ToInt32(node_ret.InnerText);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "CTe", xmlnsn, "/descendant::CTe:retConsStatServCte/CTe:verAplic");
                        if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_cte_ret->verAplic);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "CTe", xmlnsn, "/descendant::CTe:retConsStatServCte/CTe:cStat");
                        if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                        {
                            pReg_cte_ret->cStat = Convert.ToInt32(node_ret.InnerText);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "CTe", xmlnsn, "/descendant::CTe:retConsStatServCte/CTe:xMotivo");
                        if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_cte_ret->xMotivo);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "CTe", xmlnsn, "/descendant::CTe:retConsStatServCte/CTe:cUF");
                        if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_cte_ret->cUF);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "CTe", xmlnsn, "/descendant::CTe:retConsStatServCte/CTe:dhRecbto");
                        if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_cte_ret->dhRecbto);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "CTe", xmlnsn, "/descendant::CTe:retConsStatServCte/CTe:tMed");
                        if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                        {
                            // tMed is parsed as an int, with no range check beyond the Int32
                            // limits.
                            pReg_cte_ret->tMed = Convert.ToInt32(node_ret.InnerText);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "CTe", xmlnsn, "/descendant::CTe:retConsStatServCte/CTe:dhRetorno");
                        if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_cte_ret->dhRetorno);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "CTe", xmlnsn, "/descendant::CTe:retConsStatServCte/CTe:xObs");
                        if (node_ret != null && string.IsNullOrEmpty(node_ret.InnerText) == false)
                        {
                            // xObs is copied only when it is present and non-empty; otherwise the
                            // existing text in the record stays in place.
                            StringParaCharArray(node_ret.InnerText, pReg_cte_ret->xObs);
                        }
                    }
                }
                else
                {
                    // Reached only for an unclassified element. The version check above has no
                    // else, so an unsupported version never gets here.
                    throw new Exception("não foi possível identificar o Schema e a versão");
                }
            }
            catch (Exception excecao)
            {
                // The record is cast to the base type as in the other readers, so the same handler
                // can report the failure against it.
                TrataExcecaoBasica2(excecao, c, (tagREG_BASE_RET_NFSNFEPS*)pReg_cte_ret);
            }
        }

        /// <summary>
        /// Fills an MDF-e batch-submission return record. Only versions starting with "1." or "3."
        /// are parsed; any other version leaves the record unchanged without raising an error.
        /// </summary>
        unsafe static internal void lerRetornoMDFeRecepcaoLote(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_MDFERECEPCAOLOTE_RET_NFSNFEPS* pReg_nfe_ret)
        {
            try
            {
                CNFE_TipoXML oTipo = obterTipoNFe(c, xmlElement);

                if (oTipo != null && oTipo.m_iTipo != 0)
                {

                    // MDF-e - Layouts 1.x e 3.x
                    if (oTipo.m_Versao.StartsWith("1.") == true || oTipo.m_Versao.StartsWith("3.") == true)
                    {
                        const string xmlnsn = "http://www.portalfiscal.inf.br/mdfe";
                        // versao is read from the retEnviMDFe element itself. Below, tpAmb,
                        // verAplic, cStat, xMotivo and cUF are direct children of it, while
                        // dhRecbto, nRec and tMed sit under infRec.
                        XmlNode node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEnviMDFe/@versao");

                        // This reader checks only that the node exists. An empty element reaches
                        // Convert and throws, so the call goes to TrataExcecaoBasica2 with the
                        // earlier fields already filled.
                        if (node_ret != null)
                        {
                            // Dots are removed before parsing: "3.00" becomes 300.
                            pReg_nfe_ret->versao = Convert.ToUInt16(node_ret.InnerText.Replace(".", ""));
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEnviMDFe/MDFe:tpAmb");
                        if (node_ret != null)
                        {
                            pReg_nfe_ret->tpAmb = (sbyte)Convert.ToInt32(node_ret.InnerText);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEnviMDFe/MDFe:verAplic");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->verAplic);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEnviMDFe/MDFe:cStat");
                        if (node_ret != null)
                        {
                            pReg_nfe_ret->cStat = Convert.ToInt32(node_ret.InnerText);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEnviMDFe/MDFe:xMotivo");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->xMotivo);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEnviMDFe/MDFe:cUF");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->cUF);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEnviMDFe/MDFe:infRec/MDFe:dhRecbto");
                        if (node_ret != null)
                        {
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->dhRecbto);
                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEnviMDFe/MDFe:infRec/MDFe:nRec");
                        if (node_ret != null)
                        {
                            // nRec is handed to StringParaCharArray as text rather than parsed as
                            // a number.
                            StringParaCharArray(node_ret.InnerText, pReg_nfe_ret->nRec);

                        }

                        node_ret = NoPorXPath(xmlDoc, xmlElement, "MDFe", xmlnsn, "/descendant::MDFe:retEnviMDFe/MDFe:infRec/MDFe:tMed");
                        if (node_ret != null)
                        {
                            // tMed is the last field read. If it fails to parse, all earlier
                            // fields remain written when the catch runs.
                            pReg_nfe_ret->tMed = Convert.ToInt32(node_ret.InnerText);
                        }
                    }
                }
                else
                {
                    // Thrown inside the try and handled by the catch below, like a parse error.
                    throw new Exception("não foi possível identificar o Schema e a versão");
                }
            }
            catch (Exception excecao)
            {
                // The record pointer is cast to the base type so the shared handler can receive it
                // together with c.
                TrataExcecaoBasica2(excecao, c, (tagREG_BASE_RET_NFSNFEPS*)pReg_nfe_ret);
            }
        }
    }
}
