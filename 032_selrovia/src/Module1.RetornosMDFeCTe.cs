/*
 * Reads fiscal web-service XML responses in the MDFe, CTe and NFe namespaces and copies their
 * fields into fixed-layout unmanaged records through raw byte offsets, and holds low-level helpers
 * for pointer-based arrays and string buffers. Each parser first asks kgy to classify the element,
 * then asks nas for one XPath node at a time. Numbers are converted and written straight into the
 * record, and text goes through kit, which truncates it and copies it as ANSI. kib hands its child
 * elements on to khz and kia, and kij sets up a one-element array before filling it through kia.
 * The array helpers read a data pointer at byte offset 4 and an element count at byte offset 8 of
 * the array object.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.XPath;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web;
using ADODB;
using Microsoft.VisualBasic;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;



    internal partial class Module1
    {

        /// <summary>
        /// Fills an MDFe receipt-query result record from a retConsReciMDFe response, reading the
        /// header first and then only the first protMDFe. Any exception, including the one thrown
        /// for an unrecognised schema, goes to TrataExcecaoBasica2 with the record seen as its base
        /// type. Fields written before the failure keep their values.
        /// </summary>
        internal static unsafe void khx(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_MDFERECEPCAOLOTE_RET_NFSNFEPS* pReg_nfe_ret)
        {
            try
            {
                XmlNode sResp;
                // kgy classifies the element; a null result or m_iTipo of 0 leads to the exception
                // thrown below. A version that starts with neither "1." nor "3." writes nothing
                // and throws nothing.
                CNFE_TipoXML tipoXml = kgy(c, xmlElement);
                if (tipoXml != null && tipoXml.m_iTipo != 0)
                {
                    if (tipoXml.m_Versao.StartsWith("1.") || tipoXml.m_Versao.StartsWith("3."))
                    {
                        string url = "http://www.portalfiscal.inf.br/mdfe";
                        // The version is stored as an integer with its dots removed, so "3.00"
                        // becomes "300" and is stored as 300. The pointer is a ushort pointer, so
                        // index 1676 is byte offset 3352. Text that is not numeric, or is larger
                        // than 65535, throws and goes to the catch block.
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url, "/descendant::MDFe:retConsReciMDFe/@versao");
                        if (sResp != (XmlNode)null)
                            *((ushort*)pReg_nfe_ret + (long)1676) = Convert.ToUInt16(sResp.InnerText.Replace(".", ""));

                        string url2 = "http://www.portalfiscal.inf.br/mdfe";
                        // Only a null node is skipped here. An empty text reaches Convert.ToInt32,
                        // throws FormatException and ends in the catch block, so later fields stay
                        // unset. The cast to sbyte keeps only the low byte, so "1" is stored as 1.
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url2, "/descendant::MDFe:retConsReciMDFe/MDFe:tpAmb");
                        if (sResp != (XmlNode)null)
                            *(sbyte*)((IntPtr)pReg_nfe_ret + 5760) = (sbyte)Convert.ToInt32(sResp.InnerText);

                        string url3 = "http://www.portalfiscal.inf.br/mdfe";
                        // kit copies at most 299 characters of the text into the fixed buffer at
                        // byte 3360.
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url3, "/descendant::MDFe:retConsReciMDFe/MDFe:verAplic");
                        if (sResp != (XmlNode)null)
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_nfe_ret + 3360));

                        string url4 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url4, "/descendant::MDFe:retConsReciMDFe/MDFe:nRec");
                        if (sResp != (XmlNode)null)
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_nfe_ret + 5460));

                        string url5 = "http://www.portalfiscal.inf.br/mdfe";
                        // The header status code is stored at byte 3340. The status of the first
                        // protocol goes separately to byte 3344.
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url5, "/descendant::MDFe:retConsReciMDFe/MDFe:cStat");
                        if (sResp != (XmlNode)null)
                            *(int*)((IntPtr)pReg_nfe_ret + 3340) = Convert.ToInt32(sResp.InnerText);

                        string url6 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url6, "/descendant::MDFe:retConsReciMDFe/MDFe:xMotivo");
                        if (sResp != (XmlNode)null)
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_nfe_ret + 4560));

                        string url7 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url7, "/descendant::MDFe:retConsReciMDFe/MDFe:cUF");
                        if (sResp != (XmlNode)null)
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_nfe_ret + 4860));

                        string url8 = "http://www.portalfiscal.inf.br/mdfe";
                        // This writes the same slot as the retConsReciMDFe version above, so when
                        // a protMDFe carries a version, that value replaces the header version.
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url8, "/descendant::MDFe:retConsReciMDFe/MDFe:protMDFe[1]/@versao");
                        if (sResp != (XmlNode)null)
                            *((ushort*)pReg_nfe_ret + (long)1676) = Convert.ToUInt16(sResp.InnerText.Replace(".", ""));

                        string url9 = "http://www.portalfiscal.inf.br/mdfe";
                        // The [1] predicate limits every protocol field to the first protMDFe,
                        // even when the response lists several.
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url9, "/descendant::MDFe:retConsReciMDFe/MDFe:protMDFe[1]/MDFe:infProt/@Id");
                        if (sResp != (XmlNode)null)
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_nfe_ret + 5761));

                        string url10 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url10, "/descendant::MDFe:retConsReciMDFe/MDFe:protMDFe[1]/MDFe:infProt/MDFe:tpAmb");
                        if (sResp != (XmlNode)null)
                            *(sbyte*)((IntPtr)pReg_nfe_ret + 7561) = (sbyte)Convert.ToInt32(sResp.InnerText);

                        string url11 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url11, "/descendant::MDFe:retConsReciMDFe/MDFe:protMDFe[1]/MDFe:infProt/MDFe:verAplic");
                        if (sResp != (XmlNode)null)
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_nfe_ret + 6061));

                        string url12 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url12, "/descendant::MDFe:retConsReciMDFe/MDFe:protMDFe[1]/MDFe:infProt/MDFe:chMDFe");
                        if (sResp != (XmlNode)null)
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_nfe_ret + 6361));

                        string url13 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url13, "/descendant::MDFe:retConsReciMDFe/MDFe:protMDFe[1]/MDFe:infProt/MDFe:dhRecbto");
                        if (sResp != (XmlNode)null)
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_nfe_ret + 6661));

                        string url14 = "http://www.portalfiscal.inf.br/mdfe";
                        // The protocol number is parsed as unsigned 64-bit and reinterpreted as
                        // long. A value above long.MaxValue is stored as a negative number.
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url14, "/descendant::MDFe:retConsReciMDFe/MDFe:protMDFe[1]/MDFe:infProt/MDFe:nProt");
                        if (sResp != (XmlNode)null)
                            *(long*)((IntPtr)pReg_nfe_ret + 3328) = (long)Convert.ToUInt64(sResp.InnerText);

                        string url15 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url15, "/descendant::MDFe:retConsReciMDFe/MDFe:protMDFe[1]/MDFe:infProt/MDFe:digVal");
                        if (sResp != (XmlNode)null)
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_nfe_ret + 6961));

                        string url16 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url16, "/descendant::MDFe:retConsReciMDFe/MDFe:protMDFe[1]/MDFe:infProt/MDFe:cStat");
                        if (sResp != (XmlNode)null)
                            *(int*)((IntPtr)pReg_nfe_ret + 3344) = Convert.ToInt32(sResp.InnerText);

                        string url17 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url17, "/descendant::MDFe:retConsReciMDFe/MDFe:protMDFe[1]/MDFe:infProt/MDFe:xMotivo");
                        if (sResp != (XmlNode)null)
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_nfe_ret + 7261));
                    }
                }
                else
                {
                    // Thrown inside the try, so the caller never sees it; TrataExcecaoBasica2 gets
                    // it instead.
                    throw new Exception("não foi possível identificar o Schema e a versão");
                }
            }
            catch (Exception exception1)
            {
                // The record pointer is cast to the shared base record type so one handler can
                // report errors for every return type.
                TrataExcecaoBasica2(exception1, c, (tagREG_BASE_RET_NFSNFEPS*)pReg_nfe_ret);
            }
        }

        /// <summary>
        /// Fills an MDFe service-status result record from retConsStatServMDFe. It follows the same
        /// pattern as khx, but every field also requires non-empty text, so empty elements are
        /// skipped instead of raising a conversion error.
        /// </summary>
        internal static unsafe void khy(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_MDFESTATUSSERVICO_RET_NFSNFEPS* pReg_mdfe_ret)
        {
            try
            {
                XmlNode sResp;
                CNFE_TipoXML tipoXml = kgy(c, xmlElement);
                if (tipoXml != null && tipoXml.m_iTipo != 0)
                {
                    if (tipoXml.m_Versao.StartsWith("1.") || tipoXml.m_Versao.StartsWith("3."))
                    {
                        string url = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url, "/descendant::MDFe:retConsStatServMDFe/@versao");
                        // Ushort index 1672 is byte offset 3352. For example, "1.00" becomes "100"
                        // and is stored as 100.
                        if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                            *((ushort*)pReg_mdfe_ret + (long)1672) = Convert.ToUInt16(sResp.InnerText.Replace(".", ""));

                        string url2 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url2, "/descendant::MDFe:retConsStatServMDFe/MDFe:tpAmb");
                        // The environment code is stored as a single byte at 3352, the same byte
                        // offset that khx uses for the version, because the two record types have
                        // different layouts.
                        if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                            *(sbyte*)((IntPtr)pReg_mdfe_ret + 3352) = (sbyte)Convert.ToInt32(sResp.InnerText);

                        string url3 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url3, "/descendant::MDFe:retConsStatServMDFe/MDFe:verAplic");
                        if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_mdfe_ret + 3353));

                        string url4 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url4, "/descendant::MDFe:retConsStatServMDFe/MDFe:cStat");
                        // cStat is stored as an int at byte 3332 and tMed as an int at byte 3336.
                        // The texts after verAplic go into 300-byte-spaced buffers from 3353 up to
                        // 4853.
                        if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                            *(int*)((IntPtr)pReg_mdfe_ret + 3332) = Convert.ToInt32(sResp.InnerText);

                        string url5 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url5, "/descendant::MDFe:retConsStatServMDFe/MDFe:xMotivo");
                        if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_mdfe_ret + 3653));

                        string url6 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url6, "/descendant::MDFe:retConsStatServMDFe/MDFe:cUF");
                        if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_mdfe_ret + 3953));

                        string url7 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url7, "/descendant::MDFe:retConsStatServMDFe/MDFe:dhRecbto");
                        if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_mdfe_ret + 4253));

                        string url8 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url8, "/descendant::MDFe:retConsStatServMDFe/MDFe:tMed");
                        // Values that are not integers, such as "1.5", throw, and the catch block
                        // sends them to TrataExcecaoBasica2.
                        if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                            *(int*)((IntPtr)pReg_mdfe_ret + 3336) = Convert.ToInt32(sResp.InnerText);

                        string url9 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url9, "/descendant::MDFe:retConsStatServMDFe/MDFe:dhRetorno");
                        if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_mdfe_ret + 4553));

                        string url10 = "http://www.portalfiscal.inf.br/mdfe";
                        sResp = nas(xmlDoc, xmlElement, "MDFe", url10, "/descendant::MDFe:retConsStatServMDFe/MDFe:xObs");
                        if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                            kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_mdfe_ret + 4853));
                    }
                }
                else
                {
                    throw new Exception("não foi possível identificar o Schema e a versão");
                }
            }
            catch (Exception exception1)
            {
                TrataExcecaoBasica2(exception1, c, (tagREG_BASE_RET_NFSNFEPS*)pReg_mdfe_ret);
            }
        }

        /// <summary>
        /// Fills a CT-e processed-event record from an element that holds a version attribute, an
        /// eventoCTe child and a retEventoCTe child. The XPaths start with "./", so only direct
        /// children of xmlElement are searched. There is no try block, so conversion errors and the
        /// schema exception go back to the caller.
        /// </summary>
        internal static unsafe void kib(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_EVENTOCT_PROCEVENTOCTE_NFSNFEPS* pRegprocEventoCTe)
        {
            CNFE_TipoXML tipoXml = kgy(c, xmlElement);
            if (tipoXml != null && tipoXml.m_iTipo != 0)
            {
                XmlNode sResp;
                string url = "http://www.portalfiscal.inf.br/cte";
                sResp = nas(xmlDoc, xmlElement, "CTe", url, "./@versao");
                // Ushort index 340 is byte offset 680 of the record.
                if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                    *((ushort*)pRegprocEventoCTe + (long)340) = Convert.ToUInt16(sResp.InnerText.Replace(".", ""));

                string url2 = "http://www.portalfiscal.inf.br/cte";
                XmlNode xmlEvento = nas(xmlDoc, xmlElement, "CTe", url2, "./CTe:eventoCTe");
                // The event record sits at the start of the processed-event record, so the same
                // pointer is reused with the event type for khz.
                if (xmlEvento != (XmlNode)null)
                    khz(c, xmlDoc, (XmlElement)xmlEvento, (tagREG_EVENTOCT_EVENTO_NFSNFEPS*)pRegprocEventoCTe);

                string url3 = "http://www.portalfiscal.inf.br/cte";
                XmlNode xmlRetEvento = nas(xmlDoc, xmlElement, "CTe", url3, "./CTe:retEventoCTe");
                // The return-event record starts 248 bytes into the processed-event record, and
                // kia fills it from the retEventoCTe element. A missing child leaves its part of
                // the record untouched.
                if (xmlRetEvento != (XmlNode)null)
                    kia(c, xmlDoc, (XmlElement)xmlRetEvento, (tagREG_EVENTOCT_RETEVENTO_NFSNFEPS*)((IntPtr)pRegprocEventoCTe + 248));
            }
            else
            {
                throw new Exception("não foi possível identificar o Schema e a versão");
            }
        }

        /// <summary>
        /// Fills an NF-e summary record from a resNFe element returned by a document-distribution
        /// query. Fields are read only when the detected version starts with "1.". Other versions
        /// leave the record untouched without an error, and there is no try block, so failures go
        /// back to the caller.
        /// </summary>
        internal static unsafe void kig(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_NFEDISTDFEINTERESSE_RESNFE_RET_NFSNFEPS* pReg_resNFe)
        {
            CNFE_TipoXML tipoXml = kgy(c, xmlElement);
            if (tipoXml != null && tipoXml.m_iTipo != 0)
            {
                if (tipoXml.m_Versao.StartsWith("1."))
                {
                    string url = "http://www.portalfiscal.inf.br/nfe";
                    XmlNode sResp = nas(xmlDoc, xmlElement, "NFe", url, "./@versao");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        *((ushort*)pReg_resNFe + (long)6) = Convert.ToUInt16(sResp.InnerText.Replace(".", ""));

                    string url2 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url2, "./NFe:chNFe");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resNFe + 14));

                    string url3 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url3, "./NFe:CNPJ");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resNFe + 314));

                    string url4 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url4, "./NFe:CPF");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resNFe + 614));

                    string url5 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url5, "./NFe:xNome");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resNFe + 914));

                    string url6 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url6, "./NFe:IE");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resNFe + 1214));

                    string url7 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url7, "./NFe:dhEmi");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resNFe + 1514));

                    string url8 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url8, "./NFe:tpNF");
                    // tpNF is parsed as a 16-bit integer and then cut down to one signed byte at
                    // offset 2714.
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        *(sbyte*)((IntPtr)pReg_resNFe + 2714) = (sbyte)Convert.ToInt16(sResp.InnerText);

                    string url9 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url9, "./NFe:vNF");
                    // The invoice value is kept as text, so its decimal point and digits are
                    // stored as received, with no numeric rounding.
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resNFe + 1814));

                    string url10 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url10, "./NFe:digVal");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resNFe + 2114));

                    string url11 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url11, "./NFe:dhRecbto");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resNFe + 2414));

                    string url12 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url12, "./NFe:nProt");
                    // The protocol number takes the first 8 bytes of the record. Convert.ToInt64
                    // throws on text longer than 19 digits or on non-digits.
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        *(long*)pReg_resNFe = Convert.ToInt64(sResp.InnerText);

                    string url13 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url13, "./NFe:cSitNFe");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        *(int*)((IntPtr)pReg_resNFe + 8) = Convert.ToInt32(sResp.InnerText);
                }
            }
            else
            {
                throw new Exception("não foi possível identificar o Schema e a versão");
            }
        }

        /// <summary>
        /// Fills an NF-e event-summary record from a resEvento element, using the same version gate
        /// and error behaviour as kig. The numeric header holds nProt at byte 0, tpEvento at byte
        /// 8, nSeqEvento at byte 12, the version at byte 16 and cOrgao at byte 18. The text buffers
        /// start at byte 20.
        /// </summary>
        internal static unsafe void kih(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_NFEDISTDFEINTERESSE_RESEVENTO_RET_NFSNFEPS* pReg_resEvento)
        {
            CNFE_TipoXML tipoXml = kgy(c, xmlElement);
            if (tipoXml != null && tipoXml.m_iTipo != 0)
            {
                if (tipoXml.m_Versao.StartsWith("1."))
                {
                    string url = "http://www.portalfiscal.inf.br/nfe";
                    XmlNode sResp = nas(xmlDoc, xmlElement, "NFe", url, "./@versao");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        *((ushort*)pReg_resEvento + (long)8) = Convert.ToUInt16(sResp.InnerText.Replace(".", ""));

                    string url2 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url2, "./NFe:cOrgao");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        *((ushort*)pReg_resEvento + (long)9) = Convert.ToUInt16(sResp.InnerText);

                    string url3 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url3, "./NFe:CNPJ");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resEvento + 20));

                    string url4 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url4, "./NFe:CPF");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resEvento + 320));

                    string url5 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url5, "./NFe:chNFe");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resEvento + 620));

                    string url6 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url6, "./NFe:dhEvento");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resEvento + 920));

                    string url7 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url7, "./NFe:tpEvento");
                    // The event type is parsed as unsigned and stored as int. Negative text such
                    // as "-1" throws, and values above int.MaxValue wrap to negative.
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        *(int*)((IntPtr)pReg_resEvento + 8) = (int)Convert.ToUInt32(sResp.InnerText);

                    string url8 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url8, "./NFe:nSeqEvento");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        *(int*)((IntPtr)pReg_resEvento + 12) = Convert.ToInt32(sResp.InnerText);

                    string url9 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url9, "./NFe:xEvento");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resEvento + 1220));

                    string url10 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url10, "./NFe:dhRecbto");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        kit(sResp.InnerText, (a.fn*)((IntPtr)pReg_resEvento + 1520));

                    string url11 = "http://www.portalfiscal.inf.br/nfe";
                    sResp = nas(xmlDoc, xmlElement, "NFe", url11, "./NFe:nProt");
                    if (sResp != (XmlNode)null && !string.IsNullOrEmpty(sResp.InnerText))
                        *(long*)pReg_resEvento = Convert.ToInt64(sResp.InnerText);
                }
            }
            else
            {
                throw new Exception("não foi possível identificar o Schema e a versão");
            }
        }

        /// <summary>
        /// Fills a CT-e event-reception result by treating the whole response element as a single
        /// return event. It sets up a one-element array inside the result record and hands its only
        /// entry to kia. Errors are caught and reported through TrataExcecaoBasica2.
        /// </summary>
        internal static unsafe void kij(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_CTERECEPCAOEVENTO_RET_NFSNFEPS* pReg_cte_ret)
        {
            try
            {
                CNFE_TipoXML tipoXml = kgy(c, xmlElement);
                if (tipoXml != null && tipoXml.m_iTipo != 0)
                {
                    *(int*)((IntPtr)pReg_cte_ret + 4400) = 1;
                    // The count at byte 4400 is set to 1, and then klr receives the address of the
                    // array pointer slot at byte 4408 together with 1.
                    klr((tagREG_EVENTOCT_RETEVENTO_NFSNFEPS**)((IntPtr)pReg_cte_ret + 4408), 1U);
                    // The pointer is read back from byte 4408 only after klr has run, so kia
                    // writes into whatever storage klr left in that slot.
                    kia(c, xmlDoc, xmlElement, *(tagREG_EVENTOCT_RETEVENTO_NFSNFEPS**)((IntPtr)pReg_cte_ret + 4408));
                }
                else
                {
                    throw new Exception("não foi possível identificar o Schema e a versão");
                }
            }
            catch (Exception exception1)
            {
                TrataExcecaoBasica2(exception1, c, (tagREG_BASE_RET_NFSNFEPS*)pReg_cte_ret);
            }
        }

        /// <summary>
        /// Returns the address of element nIndex in an array of 4-byte entries. The data pointer is
        /// at byte 4 and the count at byte 8. For example, nIndex 2 gives the data address plus 8.
        /// An index below 0 or at or above the count goes to AfxThrowInvalidArgException.
        /// </summary>
        internal static unsafe ATL.v* kiq(fk* c, int nIndex)
        {
            if (nIndex >= 0 && nIndex < *(int*)((IntPtr)c + 8))
            {
                // The address is built as a 32-bit integer from the int-sized data pointer and
                // then turned back into a pointer.
                return (ATL.v*)(nIndex * 4 + *(int*)((IntPtr)c + 4));
            }
            AfxThrowInvalidArgException();
            // This null return is reached only if AfxThrowInvalidArgException returns instead of
            // throwing.
            return null;
        }

        /// <summary>
        /// Appends newElement to a 4-byte-entry array and returns the index it was placed at, which
        /// is the count before the append. For example, with 3 elements it resizes through knz to
        /// 4, writes slot 3 and returns 3.
        /// </summary>
        internal static unsafe int kir(fk* c, ATL.v* newElement)
        {
            int count = *(int*)((IntPtr)c + 8);
            if (count < 0)
            {
                AfxThrowInvalidArgException();
            }
            // The data pointer is read only after knz has run, so the slot address below reflects
            // any change knz makes to the buffer.
            knz(c, count + 1, -1);
            nfx(count * 4 + *(int*)((IntPtr)c + 4), newElement);
            return count;
        }

        /// <summary>
        /// Copies a managed string into the fixed ANSI buffer cOut through kmq, keeping at most
        /// 1499 characters. cOut is emptied first, so a null string leaves an empty buffer, and the
        /// same buffer pointer is returned.
        /// </summary>
        internal static unsafe sbyte* kis(string sIn, a.fm* cOut)
        {
            *(sbyte*)cOut = 0;
            if (sIn != (string)null)
            {
                uint length;
                if ((uint)sIn.Length < 1499u)
                    length = (uint)sIn.Length;
                else
                    length = 1499u;
                // StringToHGlobalAnsi gives a null-terminated copy in unmanaged memory, which is
                // freed right after kmq has copied it. Characters with no ANSI equivalent are
                // replaced during that conversion.
                IntPtr result = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)length));
                sbyte* text = (sbyte*)result.ToPointer();
                kmq(cOut, text);
                Marshal.FreeHGlobal(new IntPtr((void*)text));
            }
            return (sbyte*)cOut;
        }

        /// <summary>
        /// Same as kis, but with a 299-character limit and kmr as the copier. The record parsers
        /// above use it for every text field. For example, a 450-character xMotivo is cut to its
        /// first 299 characters.
        /// </summary>
        internal static unsafe sbyte* kit(string sIn, a.fn* cOut)
        {
            *(sbyte*)cOut = 0;
            if (sIn != (string)null)
            {
                uint length;
                if ((uint)sIn.Length < 299u)
                    length = (uint)sIn.Length;
                else
                    length = 299u;
                IntPtr result = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)length));
                sbyte* text = (sbyte*)result.ToPointer();
                kmr(cOut, text);
                Marshal.FreeHGlobal(new IntPtr((void*)text));
            }
            return (sbyte*)cOut;
        }

        /// <summary>
        /// Same as kis, but with a 501-character limit and kms as the copier.
        /// </summary>
        internal static unsafe sbyte* kiu(string sIn, a.fo* cOut)
        {
            *(sbyte*)cOut = 0;
            if (sIn != (string)null)
            {
                uint length;
                if ((uint)sIn.Length < 501u)
                    length = (uint)sIn.Length;
                else
                    length = 501u;
                IntPtr result = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)length));
                sbyte* text = (sbyte*)result.ToPointer();
                kms(cOut, text);
                Marshal.FreeHGlobal(new IntPtr((void*)text));
            }
            return (sbyte*)cOut;
        }

        /// <summary>
        /// Removes nCount elements starting at nIndex from an array of 1208-byte elements by moving
        /// the tail down and reducing the count at byte 8. The elements are not destroyed, so the
        /// bytes moved over them are simply overwritten. For example, with size 10, index 3 and
        /// count 2, end is 5, and 5 elements (6040 bytes) move from byte 6040 to byte 3624, leaving
        /// size 8.
        /// </summary>
        internal static unsafe void kix(fp* c, int nIndex, int nCount)
        {
            int end = nIndex + nCount;
            if (nIndex >= 0 && nCount >= 0)
            {
                int size = *(int*)((IntPtr)c + 8);
                // The checks end >= nIndex and end >= nCount catch an int overflow in nIndex +
                // nCount, which would wrap to a negative end that could still pass end <= size.
                if (end <= size && end >= nIndex && end >= nCount)
                {
                    int moveCount = size - end;
                    // When the removed range reaches the end of the array, nothing needs to move
                    // and only the count is reduced.
                    if (moveCount != 0)
                    {
                        int data = *(int*)((IntPtr)c + 4);
                        void* source = (void*)(end * 1208 + data);
                        int destination = nIndex * 1208 + data;
                        uint bytes = (uint)(moveCount * 1208);
                        // koi receives the destination, the destination size, the source and the
                        // byte count. The same byte count is used for both sizes, because the tail
                        // fits exactly in the space that starts at the destination.
                        switch (koi(destination, bytes, source, bytes))
                        {
                            // The results 0 and 80 are accepted, 12 goes to
                            // AfxThrowMemoryException, and any other value goes to
                            // AfxThrowInvalidArgException.
                            case 0:
                            case 80:
                                break;
                            case 12:
                                AfxThrowMemoryException();
                                AfxThrowInvalidArgException();
                                break;
                            default:
                                AfxThrowInvalidArgException();
                                break;
                        }
                    }
                    *(int*)((IntPtr)c + 8) -= nCount;
                    return;
                }
            }
            // This is reached for a negative index or count, or for a range that goes past the
            // size.
            AfxThrowInvalidArgException();
        }

        /// <summary>
        /// Transfers an array of 1208-byte elements through a CArchive. Bit 0 of the int at archive
        /// byte 24 chooses the direction, and both branches settle the element count before kmt
        /// handles the element data.
        /// </summary>
        internal static unsafe void kiz(fp* c, CArchive* archive)
        {
            if ((*(int*)((IntPtr)archive + 24) & 1) == 0)
            {
                // With bit 0 clear, the current count is passed to nkr, and the array is left
                // unchanged.
                nkr(archive, (uint)(*(int*)((IntPtr)c + 8)));
            }
            else
            {
                uint count = nkq(archive);
                // With bit 0 set, the count comes from nkq, and kiv resizes the array to that
                // count before any element data is handled.
                kiv(c, (int)count, -1);
            }
            // The data pointer and count are read again after the branch, so after kiv has resized
            // the array, kmt sees the new buffer and size.
            kmt(archive, *(int*)((IntPtr)c + 4), *(int*)((IntPtr)c + 8));
        }

    }
