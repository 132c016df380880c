/*
 * Reads NF-e return XML into fixed-layout native records by writing each element's value at a byte
 * offset from a raw pointer. Every field goes through the same steps: nas is given the NFe prefix,
 * the portalfiscal namespace and an XPath, and a non-null result's InnerText is either converted
 * with Convert and stored at a typed offset or handed to kit together with a destination address.
 * khk checks the element with kgy, then fills the evento part through khj at offset 0 and the
 * retEvento part through khi at offset 1616 of the same record. khm and khn also call kgy first
 * and choose their XPaths by the version prefix it reports. Inside their try blocks, any
 * exception, including their own unrecognised-schema throw, goes to TrataExcecaoBasica2; khi and
 * khk have no catch, so their exceptions reach the caller.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Xml;

internal partial class Module1
{
    /// <summary>
    /// Fills a tagREG_EVENTONF_RETEVENTO_NFSNFEPS record, with every XPath relative to xmlElement.
    /// A missing or empty element leaves its slot untouched, so whatever the caller put there
    /// survives. A FormatException or OverflowException from Convert is not caught here; when khk
    /// is the caller it passes out of khk as well. Numeric slots sit at offsets 0 to 21 and 2422 to
    /// 2433, and the text slots start at 22 and step by 300 bytes up to 2122.
    /// </summary>
    internal unsafe static void khi(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_EVENTONF_RETEVENTO_NFSNFEPS* pRegretEvento)
    {
        // This URI is passed to nas together with the prefix NFe that qualifies every step of the
        // XPaths below.
        string ide = "http://www.portalfiscal.inf.br/nfe";
        // ./@versao reads the attribute on xmlElement itself rather than on a child element.
        XmlNode xmlNode = nas(xmlDoc, xmlElement, "NFe", ide, "./@versao");
        // Dots are stripped before parsing, so "1.00" becomes "100" and is stored as the ushort
        // 100 at offset 2432. Text with any other non-digit, or a value above 65535, throws.
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            *(ushort*)((byte*)pRegretEvento + 2432L) = (ushort)Convert.ToUInt16(xmlNode.InnerText.Replace(".", ""));
        }
        string @default = "http://www.portalfiscal.inf.br/nfe";
        // Id is an attribute of infEvento, hence the @ step. Its text goes to kit with the address
        // 22 bytes into the record, which is the first of the text slots spaced 300 bytes apart.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", @default, "./NFe:infEvento/@Id");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            kit(xmlNode.InnerText, (a.fn*)((byte*)pRegretEvento + 22L));
        }
        string default2 = "http://www.portalfiscal.inf.br/nfe";
        // tpAmb is parsed as Int32 and then narrowed to sbyte at 2422. In an unchecked context the
        // narrowing wraps, so "200" would be stored as -56.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default2, "./NFe:infEvento/NFe:tpAmb");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            *(sbyte*)((byte*)pRegretEvento + 2422L) = (sbyte)Convert.ToInt32(xmlNode.InnerText);
        }
        string default3 = "http://www.portalfiscal.inf.br/nfe";
        // verAplic goes to the second text slot at 322, which is 300 bytes after the Id slot.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default3, "./NFe:infEvento/NFe:verAplic");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            kit(xmlNode.InnerText, (a.fn*)((byte*)pRegretEvento + 322L));
        }
        string default4 = "http://www.portalfiscal.inf.br/nfe";
        // cOrgao goes through ToUInt16 and is then reinterpreted as a short at offset 20. Text
        // from 0 to 32767 keeps its value, "40000" would read back as -25536, and a negative text
        // throws in ToUInt16.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default4, "./NFe:infEvento/NFe:cOrgao");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            *(short*)((byte*)pRegretEvento + 20L) = (short)Convert.ToUInt16(xmlNode.InnerText);
        }
        string default5 = "http://www.portalfiscal.inf.br/nfe";
        // cStat is parsed with ToUInt32, so a minus sign throws instead of storing a negative
        // value. The result is reinterpreted as an int at offset 8.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default5, "./NFe:infEvento/NFe:cStat");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            *(int*)((byte*)pRegretEvento + 8L) = (int)Convert.ToUInt32(xmlNode.InnerText);
        }
        string default6 = "http://www.portalfiscal.inf.br/nfe";
        // xMotivo goes to the text slot at 622.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default6, "./NFe:infEvento/NFe:xMotivo");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            kit(xmlNode.InnerText, (a.fn*)((byte*)pRegretEvento + 622L));
        }
        string default7 = "http://www.portalfiscal.inf.br/nfe";
        // chNFe goes to the text slot at 922.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default7, "./NFe:infEvento/NFe:chNFe");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            kit(xmlNode.InnerText, (a.fn*)((byte*)pRegretEvento + 922L));
        }
        string default8 = "http://www.portalfiscal.inf.br/nfe";
        // tpEvento uses the same unsigned parse as cStat and lands at offset 16.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default8, "./NFe:infEvento/NFe:tpEvento");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            *(int*)((byte*)pRegretEvento + 16L) = (int)Convert.ToUInt32(xmlNode.InnerText);
        }
        string default9 = "http://www.portalfiscal.inf.br/nfe";
        // nSeqEvento is parsed with ToByte, so only 0 to 255 is accepted and "256" throws
        // OverflowException, even though the slot at offset 12 holds a full int.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default9, "./NFe:infEvento/NFe:nSeqEvento");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            *(int*)((byte*)pRegretEvento + 12L) = (int)Convert.ToByte(xmlNode.InnerText);
        }
        string default10 = "http://www.portalfiscal.inf.br/nfe";
        // CNPJDest and the CPFDest below are read independently into 1222 and 1522. If both
        // elements are present, both slots are filled.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default10, "./NFe:infEvento/NFe:CNPJDest");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            kit(xmlNode.InnerText, (a.fn*)((byte*)pRegretEvento + 1222L));
        }
        string default11 = "http://www.portalfiscal.inf.br/nfe";
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default11, "./NFe:infEvento/NFe:CPFDest");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            kit(xmlNode.InnerText, (a.fn*)((byte*)pRegretEvento + 1522L));
        }
        string default12 = "http://www.portalfiscal.inf.br/nfe";
        // emailDest goes to the text slot at 1822.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default12, "./NFe:infEvento/NFe:emailDest");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            kit(xmlNode.InnerText, (a.fn*)((byte*)pRegretEvento + 1822L));
        }
        string default13 = "http://www.portalfiscal.inf.br/nfe";
        // dhRegEvento is kept as text at 2122, the last text slot. Its 300 bytes end exactly where
        // the tpAmb byte at 2422 begins.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default13, "./NFe:infEvento/NFe:dhRegEvento");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            kit(xmlNode.InnerText, (a.fn*)((byte*)pRegretEvento + 2122L));
        }
        string default14 = "http://www.portalfiscal.inf.br/nfe";
        // nProt is parsed unsigned and reinterpreted as a long in the record's first 8 bytes. A
        // value above long.MaxValue would read back negative.
        xmlNode = nas(xmlDoc, xmlElement, "NFe", default14, "./NFe:infEvento/NFe:nProt");
        if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
        {
            *(long*)pRegretEvento = (long)Convert.ToUInt64(xmlNode.InnerText);
        }
    }

    /// <summary>
    /// Fills a procEventoNFe record made of two blocks: the evento data at offset 0 and the
    /// retEvento data at offset 1616, plus the wrapper's own version at 4056. kgy must recognise
    /// the element first. A null result or ttxml_nenhum throws, and this method has no catch. The
    /// version string is not inspected here, so every recognised version takes the same path.
    /// </summary>
    internal unsafe static void khk(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_EVENTONF_PROCEVENTONFE_NFSNFEPS* pRegprocEventoNFe)
    {
        CNFE_TipoXML cNFE_TipoXML = kgy(c, xmlElement);
        if (cNFE_TipoXML != null && cNFE_TipoXML.m_iTipo != CNFE_TipoXML.__enum_Tipo.ttxml_nenhum)
        {
            string ide = "http://www.portalfiscal.inf.br/nfe";
            // The wrapper's versao, for example "1.00" stored as 100, goes to 4056. The highest
            // offset khi writes is 2432, which plus 1616 gives 4048, so this ushort lies beyond
            // the retEvento block.
            XmlNode xmlNode = nas(xmlDoc, xmlElement, "NFe", ide, "./@versao");
            if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
            {
                *(ushort*)((byte*)pRegprocEventoNFe + 4056L) = (ushort)Convert.ToUInt16(xmlNode.InnerText.Replace(".", ""));
            }
            string @default = "http://www.portalfiscal.inf.br/nfe";
            // evento and the retEvento below are each optional. A missing child skips only its own
            // half, so the record can come back with one block filled and the other left as it
            // was.
            xmlNode = nas(xmlDoc, xmlElement, "NFe", @default, "./NFe:evento");
            if (xmlNode != null)
            {
                // The same pointer is reinterpreted as the evento record type, so the evento
                // layout has to begin at offset 0 of the procEvento record.
                khj(c, xmlDoc, (XmlElement)xmlNode, (tagREG_EVENTONF_EVENTO_NFSNFEPS*)pRegprocEventoNFe);
            }
            string default2 = "http://www.portalfiscal.inf.br/nfe";
            xmlNode = nas(xmlDoc, xmlElement, "NFe", default2, "./NFe:retEvento");
            if (xmlNode != null)
            {
                // khi's offsets are relative to this point 1616 bytes in. For example, its cStat
                // at 8 lands at 1624 in the outer record.
                khi(c, xmlDoc, (XmlElement)xmlNode, (tagREG_EVENTONF_RETEVENTO_NFSNFEPS*)((byte*)pRegprocEventoNFe + 1616L));
            }
        }
        else
        {
            // This is reached when kgy returns null or ttxml_nenhum. The message says the schema
            // and version could not be identified.
            throw new Exception("não foi possível identificar o Schema e a versão");
        }
    }

    /// <summary>
    /// Fills a tagREG_NFESTATUSSERVICONF_RET_NFSNFEPS record. Versions starting with 2., 3. or 4.
    /// take the first branch and 1. takes the second. Any other version string writes nothing and
    /// returns without error. Exceptions raised inside the try go to TrataExcecaoBasica2 instead of
    /// the caller.
    /// </summary>
    internal unsafe static void khm(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_NFESTATUSSERVICONF_RET_NFSNFEPS* pReg_nfe_ret)
    {
        try
        {
            CNFE_TipoXML cNFE_TipoXML = kgy(c, xmlElement);
            if (cNFE_TipoXML != null && cNFE_TipoXML.m_iTipo != CNFE_TipoXML.__enum_Tipo.ttxml_nenhum)
            {
                // m_Versao is matched by prefix only, so "4.00" and "4.10" both take this branch.
                if (cNFE_TipoXML.m_Versao.StartsWith("2.") || cNFE_TipoXML.m_Versao.StartsWith("3.") || cNFE_TipoXML.m_Versao.StartsWith("4."))
                {
                    string ide = "http://www.portalfiscal.inf.br/nfe";
                    // The root's versao, for example "4.00" stored as 400, goes to 3344.
                    XmlNode xmlNode = nas(xmlDoc, xmlElement, "NFe", ide, "./@versao");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        *(ushort*)((byte*)pReg_nfe_ret + 3344L) = (ushort)Convert.ToUInt16(xmlNode.InnerText.Replace(".", ""));
                    }
                    string @default = "http://www.portalfiscal.inf.br/nfe";
                    // tpAmb is narrowed to sbyte at 3352 and wraps the same way as in khi.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", @default, "./NFe:tpAmb");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        *(sbyte*)((byte*)pReg_nfe_ret + 3352L) = (sbyte)Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default2 = "http://www.portalfiscal.inf.br/nfe";
                    // verAplic opens this record's text slots, which step by 300 bytes: 3353,
                    // 3653, 3953, 4253, 4553 and 4853.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default2, "./NFe:verAplic");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 3353L));
                    }
                    string default3 = "http://www.portalfiscal.inf.br/nfe";
                    // This cStat uses ToInt32 rather than khi's ToUInt32, so a negative text is
                    // stored instead of rejected.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default3, "./NFe:cStat");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        *(int*)((byte*)pReg_nfe_ret + 3332L) = Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default4 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default4, "./NFe:xMotivo");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 3653L));
                    }
                    string default5 = "http://www.portalfiscal.inf.br/nfe";
                    // cUF is kept as text through kit at 3953 and is never converted, so a
                    // non-numeric value does not throw here.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default5, "./NFe:cUF");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 3953L));
                    }
                    string default6 = "http://www.portalfiscal.inf.br/nfe";
                    // dhRecbto is kept as text at 4253.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default6, "./NFe:dhRecbto");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4253L));
                    }
                    string default7 = "http://www.portalfiscal.inf.br/nfe";
                    // tMed is parsed as Int32 into the slot at 3336, four bytes after cStat at
                    // 3332.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default7, "./NFe:tMed");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        *(int*)((byte*)pReg_nfe_ret + 3336L) = Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default8 = "http://www.portalfiscal.inf.br/nfe";
                    // dhRetorno is kept as text at 4553.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default8, "./NFe:dhRetorno");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4553L));
                    }
                    string default9 = "http://www.portalfiscal.inf.br/nfe";
                    // xObs goes to the last text slot at 4853.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default9, "./NFe:xObs");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4853L));
                    }
                }
                else if (cNFE_TipoXML.m_Versao.StartsWith("1."))
                {
                    // The 1.x branch reads the same elements into the same offsets as the branch
                    // above. The two differ only in which version prefixes reach them.
                    string @default = "http://www.portalfiscal.inf.br/nfe";
                    XmlNode xmlNode = nas(xmlDoc, xmlElement, "NFe", @default, "./@versao");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        *(ushort*)((byte*)pReg_nfe_ret + 3344L) = (ushort)Convert.ToUInt16(xmlNode.InnerText.Replace(".", ""));
                    }
                    string default2 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default2, "./NFe:tpAmb");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        *(sbyte*)((byte*)pReg_nfe_ret + 3352L) = (sbyte)Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default3 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default3, "./NFe:verAplic");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 3353L));
                    }
                    string default4 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default4, "./NFe:cStat");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        *(int*)((byte*)pReg_nfe_ret + 3332L) = Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default5 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default5, "./NFe:xMotivo");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 3653L));
                    }
                    string default6 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default6, "./NFe:cUF");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 3953L));
                    }
                    string default7 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default7, "./NFe:dhRecbto");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4253L));
                    }
                    string default8 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default8, "./NFe:tMed");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        *(int*)((byte*)pReg_nfe_ret + 3336L) = Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default9 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default9, "./NFe:dhRetorno");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4553L));
                    }
                    string default10 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default10, "./NFe:xObs");
                    if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4853L));
                    }
                }
            }
            else
            {
                // This throw is caught just below, so the caller only sees its effect through
                // TrataExcecaoBasica2.
                throw new Exception("não foi possível identificar o Schema e a versão");
            }
        }
        catch (Exception ex)
        {
            // The same address is passed on, viewed as tagREG_BASE_RET_NFSNFEPS. Fields written
            // before the failing step keep their values, because nothing here clears them.
            TrataExcecaoBasica2(ex, c, (tagREG_BASE_RET_NFSNFEPS*)pReg_nfe_ret);
        }
    }

    /// <summary>
    /// Fills a tagREG_NFERECEPCAOLOTE_RET_NFSNFEPS record from a retEnviNFe element. Prefixes 3.
    /// and 4. read both the top-level fields and the first protNFe; 2. reads only the top-level
    /// fields. Any other recognised version, including 1.x, falls into the last branch, which reads
    /// the same elements as the 2. branch. Exceptions raised inside the try go to
    /// TrataExcecaoBasica2.
    /// </summary>
    internal unsafe static void khn(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, XmlElement xmlElement, tagREG_NFERECEPCAOLOTE_RET_NFSNFEPS* pReg_nfe_ret)
    {
        try
        {
            CNFE_TipoXML cNFE_TipoXML = kgy(c, xmlElement);
            if (cNFE_TipoXML != null && cNFE_TipoXML.m_iTipo != CNFE_TipoXML.__enum_Tipo.ttxml_nenhum)
            {
                // This method checks only for null, not for empty text. An empty element therefore
                // reaches Convert and throws FormatException, which is caught below, while text
                // fields simply pass an empty string to kit.
                if (cNFE_TipoXML.m_Versao.StartsWith("3.") || cNFE_TipoXML.m_Versao.StartsWith("4."))
                {
                    string @default = "http://www.portalfiscal.inf.br/nfe";
                    // The absolute /descendant:: path is resolved from the document root, not from
                    // xmlElement, so the first retEnviNFe in document order is used.
                    XmlNode xmlNode = nas(xmlDoc, xmlElement, "NFe", @default, "/descendant::NFe:retEnviNFe/@versao");
                    // versao goes to 3352, for example "4.00" stored as 400. When a protNFe
                    // carries its own versao, that value overwrites this slot further down.
                    if (xmlNode != null)
                    {
                        *(ushort*)((byte*)pReg_nfe_ret + 3352L) = Convert.ToUInt16(xmlNode.InnerText.Replace(".", ""));
                    }
                    string default2 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default2, "/descendant::NFe:retEnviNFe/NFe:tpAmb");
                    // The top-level tpAmb byte sits at 5760, immediately before the protocol Id
                    // text slot at 5761.
                    if (xmlNode != null)
                    {
                        *(sbyte*)((byte*)pReg_nfe_ret + 5760L) = (sbyte)Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default3 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default3, "/descendant::NFe:retEnviNFe/NFe:verAplic");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 3360L));
                    }
                    string default4 = "http://www.portalfiscal.inf.br/nfe";
                    // The top-level cStat goes to 3340. The first protNFe's cStat goes to a
                    // separate int at 3344, so both codes are kept.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default4, "/descendant::NFe:retEnviNFe/NFe:cStat");
                    if (xmlNode != null)
                    {
                        *(int*)((byte*)pReg_nfe_ret + 3340L) = Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default5 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default5, "/descendant::NFe:retEnviNFe/NFe:xMotivo");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4560L));
                    }
                    string default6 = "http://www.portalfiscal.inf.br/nfe";
                    // cUF is kept as text at 4860.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default6, "/descendant::NFe:retEnviNFe/NFe:cUF");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4860L));
                    }
                    string default7 = "http://www.portalfiscal.inf.br/nfe";
                    // In this branch dhRecbto is read directly under retEnviNFe. The 2. and
                    // fallback branches read it under infRec instead, and all three write it to
                    // 5160.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default7, "/descendant::NFe:retEnviNFe/NFe:dhRecbto");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 5160L));
                    }
                    string default8 = "http://www.portalfiscal.inf.br/nfe";
                    // nRec is read from infRec and kept as text at 5460.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default8, "/descendant::NFe:retEnviNFe/NFe:infRec/NFe:nRec");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 5460L));
                    }
                    string default9 = "http://www.portalfiscal.inf.br/nfe";
                    // tMed is also read from infRec and stored as an int at 3336.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default9, "/descendant::NFe:retEnviNFe/NFe:infRec/NFe:tMed");
                    if (xmlNode != null)
                    {
                        *(int*)((byte*)pReg_nfe_ret + 3336L) = Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default10 = "http://www.portalfiscal.inf.br/nfe";
                    // protNFe[1] selects only the first protNFe, and any further ones are ignored.
                    // Its versao overwrites the 3352 slot, so the slot ends up holding the
                    // protocol's version whenever one exists.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default10, "/descendant::NFe:retEnviNFe/NFe:protNFe[1]/@versao");
                    if (xmlNode != null)
                    {
                        *(ushort*)((byte*)pReg_nfe_ret + 3352L) = Convert.ToUInt16(xmlNode.InnerText.Replace(".", ""));
                    }
                    string default11 = "http://www.portalfiscal.inf.br/nfe";
                    // The protocol's text slots start at 5761 and step by 300 bytes up to 7261.
                    // The protocol tpAmb byte follows at 7561.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default11, "/descendant::NFe:retEnviNFe/NFe:protNFe[1]/NFe:infProt/@Id");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 5761L));
                    }
                    string default12 = "http://www.portalfiscal.inf.br/nfe";
                    // The protocol's tpAmb is narrowed to sbyte at 7561, separate from the
                    // top-level tpAmb at 5760.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default12, "/descendant::NFe:retEnviNFe/NFe:protNFe[1]/NFe:infProt/NFe:tpAmb");
                    if (xmlNode != null)
                    {
                        *(sbyte*)((byte*)pReg_nfe_ret + 7561L) = (sbyte)Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default13 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default13, "/descendant::NFe:retEnviNFe/NFe:protNFe[1]/NFe:infProt/NFe:verAplic");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 6061L));
                    }
                    string default14 = "http://www.portalfiscal.inf.br/nfe";
                    // The first protocol's chNFe is kept as text at 6361.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default14, "/descendant::NFe:retEnviNFe/NFe:protNFe[1]/NFe:infProt/NFe:chNFe");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 6361L));
                    }
                    string default15 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default15, "/descendant::NFe:retEnviNFe/NFe:protNFe[1]/NFe:infProt/NFe:dhRecbto");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 6661L));
                    }
                    string default16 = "http://www.portalfiscal.inf.br/nfe";
                    // nProt is parsed unsigned and reinterpreted as a long at 3328. Its 8 bytes
                    // end at 3335, right before tMed at 3336.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default16, "/descendant::NFe:retEnviNFe/NFe:protNFe[1]/NFe:infProt/NFe:nProt");
                    if (xmlNode != null)
                    {
                        *(long*)((byte*)pReg_nfe_ret + 3328L) = (long)Convert.ToUInt64(xmlNode.InnerText);
                    }
                    string default17 = "http://www.portalfiscal.inf.br/nfe";
                    // digVal is stored as text at 6961 without any decoding.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default17, "/descendant::NFe:retEnviNFe/NFe:protNFe[1]/NFe:infProt/NFe:digVal");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 6961L));
                    }
                    string default18 = "http://www.portalfiscal.inf.br/nfe";
                    // The protocol cStat goes to 3344, next to the top-level cStat at 3340.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default18, "/descendant::NFe:retEnviNFe/NFe:protNFe[1]/NFe:infProt/NFe:cStat");
                    if (xmlNode != null)
                    {
                        *(int*)((byte*)pReg_nfe_ret + 3344L) = Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default19 = "http://www.portalfiscal.inf.br/nfe";
                    // The protocol's xMotivo goes to 7261, the last protocol text slot.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default19, "/descendant::NFe:retEnviNFe/NFe:protNFe[1]/NFe:infProt/NFe:xMotivo");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 7261L));
                    }
                }
                else if (cNFE_TipoXML.m_Versao.StartsWith("2."))
                {
                    // The 2. branch reads no protNFe fields. The protocol slots from 5761 onward
                    // and the long at 3328 keep whatever they held before the call.
                    string @default = "http://www.portalfiscal.inf.br/nfe";
                    XmlNode xmlNode = nas(xmlDoc, xmlElement, "NFe", @default, "/descendant::NFe:retEnviNFe/@versao");
                    if (xmlNode != null)
                    {
                        *(ushort*)((byte*)pReg_nfe_ret + 3352L) = Convert.ToUInt16(xmlNode.InnerText.Replace(".", ""));
                    }
                    string default2 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default2, "/descendant::NFe:retEnviNFe/NFe:tpAmb");
                    if (xmlNode != null)
                    {
                        *(sbyte*)((byte*)pReg_nfe_ret + 5760L) = (sbyte)Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default3 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default3, "/descendant::NFe:retEnviNFe/NFe:verAplic");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 3360L));
                    }
                    string default4 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default4, "/descendant::NFe:retEnviNFe/NFe:cStat");
                    if (xmlNode != null)
                    {
                        *(int*)((byte*)pReg_nfe_ret + 3340L) = Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default5 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default5, "/descendant::NFe:retEnviNFe/NFe:xMotivo");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4560L));
                    }
                    string default6 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default6, "/descendant::NFe:retEnviNFe/NFe:cUF");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4860L));
                    }
                    string default7 = "http://www.portalfiscal.inf.br/nfe";
                    // nRec under infRec goes to 5460, the same slot the 3./4. branch uses.
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default7, "/descendant::NFe:retEnviNFe/NFe:infRec/NFe:nRec");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 5460L));
                    }
                    string default8 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default8, "/descendant::NFe:retEnviNFe/NFe:infRec/NFe:dhRecbto");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 5160L));
                    }
                    string default9 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default9, "/descendant::NFe:retEnviNFe/NFe:infRec/NFe:tMed");
                    if (xmlNode != null)
                    {
                        *(int*)((byte*)pReg_nfe_ret + 3336L) = Convert.ToInt32(xmlNode.InnerText);
                    }
                }
                else
                {
                    // A recognised version that starts with none of 3., 4. or 2. lands here, for
                    // example "1.10". This branch reads the same elements into the same offsets as
                    // the 2. branch.
                    string @default = "http://www.portalfiscal.inf.br/nfe";
                    XmlNode xmlNode = nas(xmlDoc, xmlElement, "NFe", @default, "/descendant::NFe:retEnviNFe/@versao");
                    if (xmlNode != null)
                    {
                        *(ushort*)((byte*)pReg_nfe_ret + 3352L) = Convert.ToUInt16(xmlNode.InnerText.Replace(".", ""));
                    }
                    string default2 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default2, "/descendant::NFe:retEnviNFe/NFe:tpAmb");
                    if (xmlNode != null)
                    {
                        *(sbyte*)((byte*)pReg_nfe_ret + 5760L) = (sbyte)Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default3 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default3, "/descendant::NFe:retEnviNFe/NFe:verAplic");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 3360L));
                    }
                    string default4 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default4, "/descendant::NFe:retEnviNFe/NFe:cStat");
                    if (xmlNode != null)
                    {
                        *(int*)((byte*)pReg_nfe_ret + 3340L) = Convert.ToInt32(xmlNode.InnerText);
                    }
                    string default5 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default5, "/descendant::NFe:retEnviNFe/NFe:xMotivo");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4560L));
                    }
                    string default6 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default6, "/descendant::NFe:retEnviNFe/NFe:cUF");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 4860L));
                    }
                    string default7 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default7, "/descendant::NFe:retEnviNFe/NFe:infRec/NFe:nRec");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 5460L));
                    }
                    string default8 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default8, "/descendant::NFe:retEnviNFe/NFe:infRec/NFe:dhRecbto");
                    if (xmlNode != null)
                    {
                        kit(xmlNode.InnerText, (a.fn*)((byte*)pReg_nfe_ret + 5160L));
                    }
                    string default9 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode = nas(xmlDoc, xmlElement, "NFe", default9, "/descendant::NFe:retEnviNFe/NFe:infRec/NFe:tMed");
                    if (xmlNode != null)
                    {
                        *(int*)((byte*)pReg_nfe_ret + 3336L) = Convert.ToInt32(xmlNode.InnerText);
                    }
                }
            }
            else
            {
                // This is reached when kgy returns null or ttxml_nenhum, and the catch below turns
                // it into a call to TrataExcecaoBasica2.
                throw new Exception("não foi possível identificar o Schema e a versão");
            }
        }
        catch (Exception ex)
        {
            // As in khm, the record is passed on viewed as tagREG_BASE_RET_NFSNFEPS. Values
            // written before the failure stay in place.
            TrataExcecaoBasica2(ex, c, (tagREG_BASE_RET_NFSNFEPS*)pReg_nfe_ret);
        }
    }
}
