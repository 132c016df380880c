/*
 * Fills a caller-supplied native record from the XML reply to a receipt query (the retConsReciNFe
 * element) by reading one XPath at a time and storing each value found. The schema type and
 * version are found first, and the version prefix picks one of three branches. The "3."/"4." and
 * "2." branches read the same paths. The fallback branch reads the same paths except cMsg and
 * XMsg. Every failure, including a bad number, goes to TrataExcecaoBasica2 through the same
 * record, so the caller gets the error in the record rather than as an exception.
 */
using System;
using System.Xml;
using selrovia;

internal partial class Module1
{
    /// <summary>
    /// Writes through the raw pointer pReg_nfe_ret, so the caller must keep that record alive and
    /// pinned for the whole call. Fields whose XML node is absent are left as they were, so any
    /// default the caller wants must be set before the call.
    /// </summary>
    internal static unsafe void kho(CConexaoWebServiceNFeBase* c, System.Xml.XmlDocument xmlDoc, System.Xml.XmlElement xmlElement, tagREG_NFERECEPCAOLOTE_RET_NFSNFEPS* pReg_nfe_ret)
    {
        // Everything, including the schema check, stays inside this try so that each error ends up
        // in the catch below and is reported through the record. Fields stored before the error
        // keep their values, and the fields after it are not touched.
        try
        {
            {
                System.Xml.XmlNode xmlNode1;
                // kgy decides the schema type and version from the element. Its m_Versao string is
                // the only thing that picks the branch below.
                CNFE_TipoXML n_tipoXML = kgy(c, xmlElement);
                // A null result or a type of 0 means the reply could not be classified. The throw
                // sends control straight to the catch, so no field is read.
                if (n_tipoXML == null || n_tipoXML.m_iTipo == 0)
                    throw new System.Exception("não foi possível identificar o Schema e a versão");
                // Only the leading digits and dot are compared. A version such as "4.00" or "3.10"
                // lands here, a "2." version takes the next branch, and any other text, including
                // an empty one, takes the fallback.
                if (n_tipoXML.m_Versao.StartsWith("3.") || n_tipoXML.m_Versao.StartsWith("4."))
                {
                    // Each lookup binds the prefix "NFe" to this namespace URI, which is why every
                    // step in the path is written as NFe:name. A path without the prefix would not
                    // match elements in the namespace.
                    string s_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    // In XPath, a path that begins with /descendant:: finds retConsReciNFe at any
                    // depth from the document root, so a reply wrapped in an envelope still
                    // matches. A null node just means the attribute or element is absent.
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", s_nameSpace, "/descendant::NFe:retConsReciNFe/@versao");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_versao = Convert.ToUInt16(xmlNode1.InnerText.Replace(".", ""));
                    string v_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", v_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:tpAmb");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_tpAmb = (sbyte)Convert.ToInt32(xmlNode1.InnerText);
                    string u_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", u_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:verAplic");
                    // Text fields are passed to kit together with the address of the matching
                    // field in the record, so kit decides how the string is stored there.
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_verAplic);
                    string t_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", t_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:nRec");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_nRec);
                    string s_nameSpace1 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", s_nameSpace1, "/descendant::NFe:retConsReciNFe/NFe:cStat");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_cStat = Convert.ToInt32(xmlNode1.InnerText);
                    string r_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", r_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:xMotivo");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_xMotivo);
                    string q_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", q_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:cUF");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_cUF);
                    string p_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    // cMsg and XMsg are read only in the "3."/"4." and "2." branches. The fallback
                    // branch leaves m_cMsg and m_xMsg untouched.
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", p_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:cMsg");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_cMsg);
                    string o_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    // The element name is matched exactly as XMsg, with a capital X. XPath names
                    // are case-sensitive, so an element spelled xMsg would not be found and m_xMsg
                    // would stay as it was.
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", o_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:XMsg");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_xMsg);
                    string n_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    // This writes m_versao a second time. When protNFe[1] carries its own versao,
                    // that value replaces the one read from the root. For example, a root of
                    // "4.00" with a protNFe version of "3.10" leaves 310.
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", n_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/@versao");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_versao = Convert.ToUInt16(xmlNode1.InnerText.Replace(".", ""));
                    string m_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    // Only the first protNFe is read, through the [1]. Any further protocol
                    // entries in the reply do not reach the record.
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", m_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/@Id");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_Id);
                    string l_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", l_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:tpAmb");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_tpAmb2 = (sbyte)Convert.ToInt32(xmlNode1.InnerText);
                    string k_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", k_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:verAplic");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_verAplic2);
                    string j_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", j_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:chNFe");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_chNFe2);
                    string i_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", i_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:dhRecbto");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_dhRecbto2);
                    string h_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", h_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:nProt");
                    // The protocol number is parsed as UInt64 and then cast to long. Text with a
                    // sign, with spaces between digits, or past the UInt64 range throws before the
                    // cast.
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_nProt2 = (long)Convert.ToUInt64(xmlNode1.InnerText);
                    string g_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", g_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:digVal");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_digVal);
                    string f_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", f_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:cStat");
                    // m_cStat2 is the status of the first protocol entry. It is read the same way
                    // as the root cStat, and non-numeric text throws.
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_cStat2 = Convert.ToInt32(xmlNode1.InnerText);
                    string e_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", e_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:xMotivo");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->xMotivo2);
                }
                else if (n_tipoXML.m_Versao.StartsWith("2."))
                {
                    // This branch repeats the "3."/"4." branch path by path and into the same
                    // fields. A change to one branch usually has to be made in the other as well.
                    string d_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", d_nameSpace, "/descendant::NFe:retConsReciNFe/@versao");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_versao = Convert.ToUInt16(xmlNode1.InnerText.Replace(".", ""));
                    string c_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", c_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:tpAmb");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_tpAmb = (sbyte)Convert.ToInt32(xmlNode1.InnerText);
                    string b_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", b_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:verAplic");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_verAplic);
                    string a_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", a_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:nRec");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_nRec);
                    string z_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", z_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:cStat");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_cStat = Convert.ToInt32(xmlNode1.InnerText);
                    string y_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", y_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:xMotivo");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_xMotivo);
                    string x_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", x_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:cUF");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_cUF);
                    string m_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", m_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:cMsg");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_cMsg);
                    string l_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", l_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:XMsg");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_xMsg);
                    // As in the branch above, the protNFe[1] version read here overwrites the
                    // m_versao taken from the root attribute whenever it is present.
                    string w_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", w_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/@versao");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_versao = Convert.ToUInt16(xmlNode1.InnerText.Replace(".", ""));
                    string v_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", v_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/@Id");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_Id);
                    string u_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", u_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:tpAmb");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_tpAmb2 = (sbyte)Convert.ToInt32(xmlNode1.InnerText);
                    string t_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", t_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:verAplic");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_verAplic2);
                    string s_nameSpace2 = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", s_nameSpace2, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:chNFe");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_chNFe2);
                    string r_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", r_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:dhRecbto");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_dhRecbto2);
                    string q_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", q_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:nProt");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_nProt2 = (long)Convert.ToUInt64(xmlNode1.InnerText);
                    string p_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", p_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:digVal");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_digVal);
                    string o_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", o_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:cStat");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_cStat2 = Convert.ToInt32(xmlNode1.InnerText);
                    string n_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", n_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:xMotivo");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->xMotivo2);
                }
                else
                {
                    // The fallback runs for any version that does not start with "2.", "3." or
                    // "4.". It reads the root and first-protocol fields but skips cMsg and XMsg.
                    string q_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", q_nameSpace, "/descendant::NFe:retConsReciNFe/@versao");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_versao = Convert.ToUInt16(xmlNode1.InnerText.Replace(".", ""));
                    string p_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", p_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:tpAmb");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_tpAmb = (sbyte)Convert.ToInt32(xmlNode1.InnerText);
                    string o_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", o_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:verAplic");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_verAplic);
                    string n_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", n_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:nRec");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_nRec);
                    string m_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", m_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:cStat");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_cStat = Convert.ToInt32(xmlNode1.InnerText);
                    string l_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", l_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:xMotivo");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_xMotivo);
                    string k_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", k_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:cUF");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_cUF);
                    string j_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    // In this branch m_versao is also overwritten by the protNFe[1] version when
                    // that attribute exists.
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", j_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/@versao");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_versao = Convert.ToUInt16(xmlNode1.InnerText.Replace(".", ""));
                    string i_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", i_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/@Id");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_Id);
                    string h_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", h_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:tpAmb");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_tpAmb2 = (sbyte)Convert.ToInt32(xmlNode1.InnerText);
                    string g_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", g_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:verAplic");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_verAplic2);
                    string f_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", f_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:chNFe");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_chNFe2);
                    string e_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", e_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:dhRecbto");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_dhRecbto2);
                    string d_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", d_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:nProt");
                    // nProt is parsed here the same way as in the other branches. A parse failure
                    // stops the method before digVal, cStat and xMotivo of the protocol are read.
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_nProt2 = (long)Convert.ToUInt64(xmlNode1.InnerText);
                    string c_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", c_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:digVal");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->m_digVal);
                    string b_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", b_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:cStat");
                    if (xmlNode1 is object)
                        pReg_nfe_ret->m_cStat2 = Convert.ToInt32(xmlNode1.InnerText);
                    string a_nameSpace = "http://www.portalfiscal.inf.br/nfe";
                    xmlNode1 = nas(xmlDoc, xmlElement, "NFe", a_nameSpace, "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:xMotivo");
                    if (xmlNode1 is object)
                        kit(xmlNode1.InnerText, &pReg_nfe_ret->xMotivo2);
                }
            }
        }
        catch (Exception ex)
        {
            // The record is cast to the base pointer type, so TrataExcecaoBasica2 can only write
            // to the fields that the shared base layout holds. This covers the schema-check throw
            // as well as every conversion error above.
            TrataExcecaoBasica2(ex, c, (tagREG_BASE_RET_NFSNFEPS*)pReg_nfe_ret);
        }
        finally
        {
        }
    }
}
