/*
 * Builds the file paths for lot, query and distribution XML messages, identifies MDFe and EFDReinf
 * XML documents by their root element to pick a type code, version, schema file and namespace, and
 * produces XML digital signatures with an X.509 certificate. Every path builder reads a base text
 * from the native connection object through ObterTextoCString and joins it with an ID or a
 * timestamp from DataHoraAtual. ObterTipoXmlEfdReinf calls ObterNameSpace last, because the
 * namespace for its codes depends on both the type code and the version it has just filled in. The
 * signing helpers find the element to sign by tag name and namespace and point the signature
 * reference at that element's Id attribute. They then either return the detached Signature element
 * or insert it into the caller's document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;
using System.Xml.Schema;

internal partial class Module1
{
    /// <summary>
    /// Returns a pointer to a zero-terminated sbyte string taken from the object passed in; each
    /// caller below wraps it in new string(sbyte*), which copies the bytes up to the first zero
    /// into a managed string.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* ObterTextoCString(ATL.cg* p);
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CWKDadosDF_NFeTicketEmissao* InicializarTicketEmissao(CWKDadosDF_NFeTicketEmissao* p0, long* p1);
    /// <summary>
    /// Joins the text found at byte offset 8 of the connection object with sID and appends
    /// "-elt-efd.xml"; for sID "123" the result is that base path plus "123-elt-efd.xml". The next
    /// three methods follow the same shape and differ only in the suffix.
    /// </summary>
    internal static unsafe string ArquivoEnvioLoteEfd(CConexaoWebServiceNFeBase* c, string sID)
    {
        // Path.Combine inserts a directory separator when the base does not end with one; if sID
        // is itself a rooted path, Path.Combine returns sID alone and the base is dropped.
        string s = System.IO.Path.Combine(new string(ObterTextoCString((ATL.cg*)((byte*)c + 8))), sID);
        s += "-elt-efd";
        s += ".xml";
        return s;
    }
    internal static unsafe string ArquivoRetornoLoteEfd(CConexaoWebServiceNFeBase* c, string sID)
    {
        // Same base and sID as the lot file, with the "-rlt-efd" suffix so that the request file
        // and the response file for one ID sit side by side.
        string s = System.IO.Path.Combine(new string(ObterTextoCString((ATL.cg*)((byte*)c + 8))), sID);
        s += "-rlt-efd";
        s += ".xml";
        return s;
    }
    internal static unsafe string ArquivoEnvioConsultaEfd(CConexaoWebServiceNFeBase* c, string sID)
    {
        // The query request file uses the "-eci-efd" suffix on the same base and ID.
        string s = System.IO.Path.Combine(new string(ObterTextoCString((ATL.cg*)((byte*)c + 8))), sID);
        s += "-eci-efd";
        s += ".xml";
        return s;
    }
    internal static unsafe string ArquivoRetornoConsultaEfd(CConexaoWebServiceNFeBase* c, string sID)
    {
        // The query response file uses the "-rci-efd" suffix on the same base and ID.
        string s = System.IO.Path.Combine(new string(ObterTextoCString((ATL.cg*)((byte*)c + 8))), sID);
        s += "-rci-efd";
        s += ".xml";
        return s;
    }
    /// <summary>
    /// Formats the local clock time as text; the "yyy" specifier writes the year with at least
    /// three digits, so a four-digit year comes out whole. With bUTC false there is no offset, as
    /// in "2024-05-10T14:30:15". With bUTC true, bHorarioBrasilia picks between a fixed "-03:00"
    /// suffix and the machine's own UTC offset.
    /// </summary>
    internal static unsafe string DataHoraAtual(bool bUTC, bool bHorarioBrasilia)
    {
        DateTime dt = System.DateTime.Now;
        if (bUTC == true)
        {
            // The fixed suffix is written after the local time as it stands, with no conversion of
            // the time itself, so the result carries "-03:00" whatever zone the machine runs in.
            if (bHorarioBrasilia == true)
                return dt.ToString(string.Format("yyy-MM-ddTHH:mm:ss-03:00"));
            else
            {
                // The offset is taken for the current moment, so it follows any daylight saving
                // rule the machine's zone has in force at that time.
                TimeSpan t = System.TimeZone.CurrentTimeZone.GetUtcOffset(dt);
                string s;
                // The TimeSpan "hh" format drops the sign, so the sign is kept apart: a negative
                // offset gives "-" and any other offset gives an empty string, with no "+"
                // written.
                if (t.Ticks < 0)
                    s = "-";
                else
                    s = "";
                // string.Format first builds the DateTime format string itself. For an offset of
                // -3 hours it yields "yyy-MM-ddTHH:mm:ss-03:00", whose tail then passes through
                // dt.ToString as literal text and separators.
                return dt.ToString(string.Format("yyy-MM-ddTHH:mm:ss{1}{0:hh\\:mm}",t,s));
            }
        }
        else
            return dt.ToString("yyy-MM-ddTHH:mm:ss");          
    }
    /// <summary>
    /// Names the NFe distribution request file after the current second. DataHoraAtual(false,
    /// false) gives e.g. "2024-05-10T14:30:15"; removing ":" and "-" leaves "20240510T143015", so
    /// the path ends in "20240510T143015-distDFeIntNFe.xml". Because names have one-second
    /// resolution, two calls within the same second build the same path.
    /// </summary>
    internal static unsafe string ArquivoDistDFeIntNFe(CConexaoWebServiceNFeBase* c)
    {
        string s;
        string t = "";
        s = System.IO.Path.Combine(new string(ObterTextoCString((ATL.cg*)((byte*)c + 8))), DataHoraAtual(false, false).Replace(":", t).Replace("-", t));
        s += "-distDFeIntNFe";
        s += ".xml";
        return s;
    }
    /// <summary>
    /// Same timestamp scheme as the request file, with the "-retDistDFeIntNFe" suffix; a request
    /// and its response only share a stem when both are built within the same second.
    /// </summary>
    internal static unsafe string ArquivoRetDistDFeIntNFe(CConexaoWebServiceNFeBase* c)
    {
        string s;
        string t = "";
        s = System.IO.Path.Combine(new string(ObterTextoCString((ATL.cg*)((byte*)c + 8))), DataHoraAtual(false, false).Replace(":", t).Replace("-", t));
        s += "-retDistDFeIntNFe";
        s += ".xml";
        return s;
    }
    /// <summary>
    /// Adds the NSU in plain decimal after the timestamp and suffix, without zero padding: NSU 42
    /// at 14:30:15 on 2024-05-10 gives "20240510T143015-docZipNFe-42.xml". This keeps several
    /// documents unpacked in the same second on distinct paths, as long as their NSUs differ.
    /// </summary>
    internal static unsafe string ArquivoDocZipNFe(CConexaoWebServiceNFeBase* c, ulong NSU)
    {
        string s;
        string t = "";
        s = System.IO.Path.Combine(new string(ObterTextoCString((ATL.cg*)((byte*)c + 8))), DataHoraAtual(false, false).Replace(":", t).Replace("-", t));
        s += "-docZipNFe";
        s += "-";
        s += Convert.ToString(NSU);
        s += ".xml";
        return s;
    }
    /// <summary>
    /// CTe twin of the NFe distribution request name, with the "-distDFeIntCTe" suffix.
    /// </summary>
    internal static unsafe string ArquivoDistDFeIntCTe(CConexaoWebServiceNFeBase* c)
    {
        string s;
        string t = "";
        s = System.IO.Path.Combine(new string(ObterTextoCString((ATL.cg*)((byte*)c + 8))), DataHoraAtual(false, false).Replace(":", t).Replace("-", t));
        s += "-distDFeIntCTe";
        s += ".xml";
        return s;
    }
    /// <summary>
    /// CTe twin of the NFe distribution response name, with the "-retDistDFeIntCTe" suffix.
    /// </summary>
    internal static unsafe string ArquivoRetDistDFeIntCTe(CConexaoWebServiceNFeBase* c)
    {
        string s;
        string t = "";
        s = System.IO.Path.Combine(new string(ObterTextoCString((ATL.cg*)((byte*)c + 8))), DataHoraAtual(false, false).Replace(":", t).Replace("-", t));
        s += "-retDistDFeIntCTe";
        s += ".xml";
        return s;
    }
    /// <summary>
    /// CTe twin of the NFe document name; the NSU is again appended in decimal so that same-second
    /// files differ.
    /// </summary>
    internal static unsafe string ArquivoDocZipCTe(CConexaoWebServiceNFeBase* c, ulong NSU)
    {
        string s;
        string t = "";
        s = System.IO.Path.Combine(new string(ObterTextoCString((ATL.cg*)((byte*)c + 8))), DataHoraAtual(false, false).Replace(":", t).Replace("-", t));
        s += "-docZipCTe";
        s += "-";
        s += Convert.ToString(NSU);
        s += ".xml";
        return s;
    }
    /// <summary>
    /// Returns true when any attribute on the root element, whatever its name, has a value equal to
    /// Namespace, ignoring case. A null document or a document with no root element returns false.
    /// </summary>
    internal static unsafe bool PossuiNamespace(CConexaoWebServiceNFeBase* c, XmlDocument xmlDoc, string Namespace)
    {
        if (xmlDoc != null && xmlDoc.DocumentElement != null)
        {
            // Only the root's own attributes are checked, so a namespace declared further down the
            // tree is not found.
            foreach (XmlAttribute attr in xmlDoc.DocumentElement.Attributes)
            {
                if (string.Compare(attr.Value, Namespace, true) == 0)
                    return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Strips from the element every attribute whose prefix is "xmlns" or "xsi" (ignoring case) and
    /// whose value differs from Namespace. A plain default xmlns declaration has an empty prefix
    /// and is therefore left alone.
    /// </summary>
    internal static unsafe void RemoverNamespacesDiferentes(CConexaoWebServiceNFeBase* c, XmlElement xmlElement, string Namespace)
    {
        XmlAttributeCollection attrs;
        XmlAttribute attr;
        int i;
        attrs = xmlElement.Attributes;
        i = 0;
        while (i < attrs.Count)
        {
            attr = attrs[i];
            if (attr != null)
            {
                if (string.Compare(attr.Prefix, "xmlns", true) == 0 || string.Compare(attr.Prefix, "xsi", true) == 0)
                {
                    if (string.Compare(attr.Value, Namespace, true) != 0)
                    {
                        // Removing an attribute shifts the later entries of the live collection
                        // down by one. Setting i to -1 makes the ++i below restart the scan at 0,
                        // so no attribute is skipped; the loop ends once a full pass removes
                        // nothing.
                        xmlElement.Attributes.Remove(attr);
                        i = -1;
                    }
                }
            }
            ++i;
        }
    }
    /// <summary>
    /// Maps an MDFe root element name to portal 4, a type code, a version and a schema file name
    /// built as name_v{version}.xsd. The match is exact and case-sensitive, and an unknown name
    /// leaves only the "mdfe" schema subdirectory set.
    /// </summary>
    internal static unsafe CNFE_TipoXML ObterTipoXmlMDFe(CConexaoWebServiceNFeBase* c, XmlElement xmlElement)
    {
        CNFE_TipoXML sTipoXML = new CNFE_TipoXML();
        // Most branches read the versao attribute without a null check, so a missing attribute
        // throws NullReferenceException. The empty catch swallows it and the method returns an
        // object that has the portal and type set but no version or schema.
        try
        {
            string s = xmlElement.Name;
            sTipoXML.m_SubDirEsquema = "mdfe";
            if (string.Compare(s, "MDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 49;
                // For the MDFe root element the version is read from its first child rather than
                // from the root. If that child is absent, FirstChild is null and the exception is
                // swallowed by the catch.
                XmlAttribute versao = xmlElement.FirstChild.Attributes["versao"];
                // MDFe, procEventoMDFe, evCancMDFe, evEncMDFe and evIncCondutorMDFe fall back to
                // version "1.00" when versao is absent or empty; every other branch requires the
                // attribute.
                if (versao != null && String.IsNullOrEmpty(versao.Value) == false)
                    sTipoXML.m_Versao = versao.Value;
                else
                    sTipoXML.m_Versao = "1.00";
                sTipoXML.m_ArquivoEsquema = string.Format("MDFe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "enviMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 48;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("enviMDFe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "retEnviMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 50;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("retEnviMDFe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "consReciMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 51;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("consReciMdfe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "retConsReciMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 52;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("retConsReciMdfe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "consMDFeNaoEnc") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 57;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("consMDFeNaoEnc_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "retConsMDFeNaoEnc") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 58;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("retConsMDFeNaoEnc_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "consSitMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 53;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("consSitMdfe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "retConsSitMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 54;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("retConsSitMDFe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "consStatServMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 55;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("consStatServ_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "retConsStatServMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 56;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("retConsStatServ_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "procEventoMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 59;
                XmlAttribute versao = xmlElement.Attributes["versao"];
                if (versao != null && String.IsNullOrEmpty(versao.Value) == false)
                    sTipoXML.m_Versao = versao.Value;
                else
                    sTipoXML.m_Versao = "1.00";
                sTipoXML.m_ArquivoEsquema = string.Format("procEventoMDFe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "eventoMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 60;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("eventoMDFe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "retEventoMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 61;
                sTipoXML.m_Versao = xmlElement.Attributes["versao"].Value;
                sTipoXML.m_ArquivoEsquema = string.Format("retEventoMDFe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "evCancMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 62;
                XmlAttribute versao = xmlElement.Attributes["versao"];
                if (versao != null && String.IsNullOrEmpty(versao.Value) == false)
                    sTipoXML.m_Versao = versao.Value;
                else
                    sTipoXML.m_Versao = "1.00";
                sTipoXML.m_ArquivoEsquema = string.Format("evCancMDFe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "evEncMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 63;
                XmlAttribute versao = xmlElement.Attributes["versao"];
                if (versao != null && String.IsNullOrEmpty(versao.Value) == false)
                    sTipoXML.m_Versao = versao.Value;
                else
                    sTipoXML.m_Versao = "1.00";
                sTipoXML.m_ArquivoEsquema = string.Format("evEncMDFe_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(s, "evIncCondutorMDFe") == 0)
            {
                sTipoXML.m_iPortal = 4;
                sTipoXML.m_iTipo = 64;
                XmlAttribute versao = xmlElement.Attributes["versao"];
                if (versao != null && String.IsNullOrEmpty(versao.Value) == false)
                    sTipoXML.m_Versao = versao.Value;
                else
                    sTipoXML.m_Versao = "1.00";
                sTipoXML.m_ArquivoEsquema = string.Format("evIncCondutorMDFe_v{0}.xsd", sTipoXML.m_Versao);
            }
        }
        catch (Exception)
        {
        }
        return sTipoXML;
    }
    /// <summary>
    /// Maps an EFDReinf element name to portal 6, a type code, a schema file and, for event
    /// elements, the tag to sign. The version comes from the element's namespace URI rather than
    /// from an attribute, and it is used both in the schema subdirectory and in ObterNameSpace.
    /// </summary>
    internal static unsafe CNFE_TipoXML ObterTipoXmlEfdReinf(CConexaoWebServiceNFeBase* c, XmlElement xmlElement)
    {
        CNFE_TipoXML sTipoXML = new CNFE_TipoXML();
        try
        {
            string sTag;
            sTag = xmlElement.Name;
            sTipoXML.m_iPortal = 6;
            // The pattern takes one digit, an underscore and two digits after a "v". A namespace
            // containing "v1_05" gives "v1_05", which becomes "1.05" after the underscore is
            // replaced and the "v" removed; Substring(0, 4) keeps "1.05".
            var v = System.Text.RegularExpressions.Regex.Match(xmlElement.NamespaceURI, @"v\d_\d{2}");
            // If the namespace has no match, Value is empty and Substring(0, 4) throws
            // ArgumentOutOfRangeException. The catch then returns an object with only the portal
            // set, with no version, schema or namespace.
            sTipoXML.m_Versao = v.Value.Replace("_", ".").Replace("v", "").Substring(0, 4);
            // The C# string "EFDReinf\\v" holds a single backslash, so version "1.05" gives the
            // subdirectory EFDReinf\v1.05.
            sTipoXML.m_SubDirEsquema = "EFDReinf\\v";
            sTipoXML.m_SubDirEsquema += sTipoXML.m_Versao;
            if (string.Compare(sTag, "loteEventos") == 0)
            {
                sTipoXML.m_iTipo = 72;
                sTipoXML.m_ArquivoEsquema = string.Format("envioLoteEventos_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "retornoLoteEventos") == 0)
            {
                sTipoXML.m_iTipo = 87;
                sTipoXML.m_ArquivoEsquema = string.Format("retornoLoteEventos_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "retornoEvento") == 0)
            {
                sTipoXML.m_iTipo = 86;
                sTipoXML.m_ArquivoEsquema = string.Format("retornoEvento_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtTotal") == 0)
            {
                sTipoXML.m_iTipo = 89;
                sTipoXML.m_ArquivoEsquema = string.Format("retornoTotalizadorEvento_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtTotalContrib") == 0)
            {
                sTipoXML.m_iTipo = 88;
                sTipoXML.m_ArquivoEsquema = string.Format("retornoTotalizadorContribuinte_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtInfoContri") == 0)
            {
                sTipoXML.m_iTipo = 77;
                // Event branches set m_TagParaAssinar to the element's own name, which is the tag
                // the signing helpers later receive as uri. The lot and return branches above
                // leave it unset.
                sTipoXML.m_TagParaAssinar = "evtInfoContri";
                sTipoXML.m_ArquivoEsquema = string.Format("evtInfoContribuinte_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtExclusao") == 0)
            {
                sTipoXML.m_iTipo = 75;
                sTipoXML.m_TagParaAssinar = "evtExclusao";
                sTipoXML.m_ArquivoEsquema = string.Format("evtExclusao_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtEspDesportivo") == 0)
            {
                sTipoXML.m_iTipo = 74;
                sTipoXML.m_TagParaAssinar = "evtEspDesportivo";
                sTipoXML.m_ArquivoEsquema = string.Format("evtEspDesportivo_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtServTom") == 0)
            {
                sTipoXML.m_iTipo = 85;
                sTipoXML.m_TagParaAssinar = "evtServTom";
                sTipoXML.m_ArquivoEsquema = string.Format("evtTomadorServicos_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtTabProcesso") == 0)
            {
                sTipoXML.m_iTipo = 84;
                sTipoXML.m_TagParaAssinar = "evtTabProcesso";
                sTipoXML.m_ArquivoEsquema = string.Format("evtTabProcesso_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtAssocDespRep") == 0)
            {
                sTipoXML.m_iTipo = 83;
                sTipoXML.m_TagParaAssinar = "evtAssocDespRep";
                sTipoXML.m_ArquivoEsquema = string.Format("evtRecursoRepassadoAssociacao_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtAssocDespRec") == 0)
            {
                sTipoXML.m_iTipo = 82;
                sTipoXML.m_TagParaAssinar = "evtAssocDespRec";
                sTipoXML.m_ArquivoEsquema = string.Format("evtRecursoRecebidoAssociacao_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtReabreEvPer") == 0)
            {
                sTipoXML.m_iTipo = 81;
                sTipoXML.m_TagParaAssinar = "evtReabreEvPer";
                sTipoXML.m_ArquivoEsquema = string.Format("evtReabreEvPer_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtFechaEvPer") == 0)
            {
                sTipoXML.m_iTipo = 76;
                sTipoXML.m_TagParaAssinar = "evtFechaEvPer";
                sTipoXML.m_ArquivoEsquema = string.Format("evtFechamento_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtServPrest") == 0)
            {
                sTipoXML.m_iTipo = 80;
                sTipoXML.m_TagParaAssinar = "evtServPrest";
                sTipoXML.m_ArquivoEsquema = string.Format("evtPrestadorServicos_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtComProd") == 0)
            {
                sTipoXML.m_iTipo = 79;
                sTipoXML.m_TagParaAssinar = "evtComProd";
                sTipoXML.m_ArquivoEsquema = string.Format("evtInfoProdRural_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtCPRB") == 0)
            {
                sTipoXML.m_iTipo = 78;
                sTipoXML.m_TagParaAssinar = "evtCPRB";
                sTipoXML.m_ArquivoEsquema = string.Format("evtInfoCPRB_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "evtAqProd") == 0)
            {
                sTipoXML.m_iTipo = 90;
                sTipoXML.m_TagParaAssinar = "evtAqProd";
                sTipoXML.m_ArquivoEsquema = string.Format("evtAquisicaoProdRural_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "retornoRecibosChaveEvento") == 0)
            {
                sTipoXML.m_iTipo = 91;
                sTipoXML.m_TagParaAssinar = "retornoRecibosChaveEvento";
                sTipoXML.m_ArquivoEsquema = string.Format("retornoRecibosChaveEvento_v{0}.xsd", sTipoXML.m_Versao);
            }
            else if (string.Compare(sTag, "ConsultaResultadoFechamento2099") == 0)
            {
                // The closing-result query has a type code but an empty tag and an empty schema
                // name.
                sTipoXML.m_iTipo = 73;
                sTipoXML.m_TagParaAssinar = "";
                sTipoXML.m_ArquivoEsquema = "";
            }


            // Runs after the branches because ObterNameSpace needs both m_iTipo and m_Versao. An
            // unmatched tag reaches this line with whatever type code the new object starts with.
            sTipoXML.m_Namespace = ObterNameSpace(c, sTipoXML);
        }
        catch (Exception)
        {
        }
        return sTipoXML;
    }
    /// <summary>
    /// Returns the XML namespace for a type code: fixed URIs for the NFe, signature, CTe and MDFe
    /// groups, and a computed value for codes 72 to 91. Any code not listed in the switch returns
    /// null.
    /// </summary>
    internal static unsafe string ObterNameSpace(CConexaoWebServiceNFeBase* c, CNFE_TipoXML TipoEsquema)
    {
        string sNamespace = null;

        switch (TipoEsquema.m_iTipo)
        {
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            case 19:
            case 20:
            case 21:
            case 22:
            case 23:
            case 25:
            case 26:
            case 29:
            case 30:
            case 37:
            case 38:
            case 40:
            case 41:
            case 42:
            case 43:
            case 44:
            case 45:
            case 46:
            case 47:
                sNamespace = "http://www.portalfiscal.inf.br/nfe";
                break;
            case 18:
                sNamespace = "http://www.w3.org/2000/09/xmldsig#";
                break;
            case 31:
            case 32:
            case 33:
            case 34:
            case 35:
            case 36:
            case 39:
            case 65:
            case 66:
            case 67:
            case 68:
            case 71:
                sNamespace = "http://www.portalfiscal.inf.br/cte";
                break;
            case 48:
            case 49:
            case 50:
            case 51:
            case 52:
            case 53:
            case 54:
            case 55:
            case 56:
            case 57:
            case 58:
            case 60:
            case 61:
            case 62:
            case 63:
            case 64:
                sNamespace = "http://www.portalfiscal.inf.br/mdfe";
                break;
            case 72:
            case 73:
            case 74:
            case 75:
            case 76:
            case 77:
            case 78:
            case 79:
            case 80:
            case 81:
            case 82:
            case 83:
            case 84:
            case 85:
            case 86:
            case 87:
            case 88:
            case 89:
            case 90:
            case 91:
                // The version's digits are joined into a number, so "1.05" becomes "105". Together
                // with the type code, this number is passed to kbr. A version that is null, empty
                // or non-numeric makes Convert.ToUInt16 throw, and the exception reaches the
                // caller.
                sNamespace = kbr((ushort)TipoEsquema.m_iTipo, Convert.ToUInt16(TipoEsquema.m_Versao.Replace(".", "")));
                break;
        }
        return sNamespace;
    }
    /// <summary>
    /// Signs a copy of the given node and returns only the Signature element, leaving the input
    /// node unchanged. The returned element belongs to the internal copy, so a caller must import
    /// it into its own document before appending it. The element named uri must occur exactly once.
    /// </summary>
    internal static unsafe XmlElement AssinarXml(CConexaoWebServiceNFeBase* c, XmlNode xml, string uri, System.Security.Cryptography.X509Certificates.X509Certificate2 certificado, string snamespace)
    {
        XmlDocument oXmlDocument = new XmlDocument();
        // PreserveWhitespace keeps the text byte for byte as loaded, so the digest covers the same
        // whitespace the receiver will see. The null resolver stops the load from fetching
        // external resources.
        oXmlDocument.XmlResolver = null;
        oXmlDocument.PreserveWhitespace = true;
        oXmlDocument.LoadXml(xml.OuterXml);
        if (oXmlDocument.GetElementsByTagName(uri).Count != 1)
            throw new Exception(string.Format("elemento {0} nao encontrado para assinar", uri));

        // Only a Signature that is a direct child of the root can be removed here, because
        // RemoveChild throws for any other node. If any Signature still remains afterwards, the
        // method refuses to sign again.
        XmlNode xmlSignature = oXmlDocument.GetElementsByTagName("Signature")[0];
        if (xmlSignature != null)
            oXmlDocument.DocumentElement.RemoveChild(xmlSignature);
        if (oXmlDocument.GetElementsByTagName("Signature").Count != 0)
            throw new Exception("elemento ja foi assinado");

        System.Security.Cryptography.Xml.SignedXml signedInfo = new System.Security.Cryptography.Xml.SignedXml(oXmlDocument);
        System.Security.Cryptography.Xml.Reference reference = new System.Security.Cryptography.Xml.Reference();

        XmlNamespaceManager nsmgr = new XmlNamespaceManager(oXmlDocument.NameTable);
        // The prefix "bk" binds the caller's namespace so that the XPath matches the element in
        // that namespace. With a wrong namespace no node is found and the ID exception below is
        // thrown.
        nsmgr.AddNamespace("bk", snamespace);

        string sXpath = string.Format("/descendant::bk:{0}", uri);
        string sXpathID = sXpath + "/@Id";
        string sXpathidM = sXpath + "/@id";
        // The attribute is tried as "Id" first and then as "id", and its value becomes the
        // reference URI: an Id of "X1" gives "#X1".
        XmlNode pathURI = oXmlDocument.SelectSingleNode(sXpathID, nsmgr);
        if (pathURI == null)
        {
            pathURI = oXmlDocument.SelectSingleNode(sXpathidM, nsmgr);
            if (pathURI == null)
                throw new Exception("Não foi encontrado o atributo ID para o URI");
        }
        string SURI = pathURI.Value.ToString();
        reference.Uri = "#" + SURI;

        // The enveloped transform leaves the Signature element out of the digest when it is later
        // placed inside the signed element. C14N then canonicalises the remaining content.
        reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigEnvelopedSignatureTransform());
        reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigC14NTransform());

        signedInfo.SigningKey = certificado.PrivateKey;
        signedInfo.AddReference(reference);
        signedInfo.ComputeSignature();
        System.Security.Cryptography.Xml.KeyInfo oKeyInfo = new System.Security.Cryptography.Xml.KeyInfo();
        oKeyInfo.AddClause(new System.Security.Cryptography.Xml.KeyInfoX509Data(certificado));
        // KeyInfo is attached after ComputeSignature. It is still written by GetXml but is not
        // covered by the reference, which points only at the element with the ID.
        signedInfo.KeyInfo = oKeyInfo;
        return signedInfo.GetXml();
    }
    /// <summary>
    /// Variant of AssinarXml that sets SHA-256 as both the digest and the RSA signature method. It
    /// looks the ID up only as lowercase "id" under the prefix "reinf". Like AssinarXml, it works
    /// on a copy and returns the detached Signature element.
    /// </summary>
    internal static unsafe XmlElement AssinarXmlSha256(CConexaoWebServiceNFeBase* c, XmlNode xml, string uri, System.Security.Cryptography.X509Certificates.X509Certificate2 certificado, string snamespace)
    {
        // Registration runs before any SignedXml work in this call, ahead of the rsa-sha256
        // SignatureMethod set below.
        RSAPKCS1SHA256SignatureDescription.Register();
        XmlDocument oXmlDocument = new XmlDocument();
        oXmlDocument.XmlResolver = null;
        oXmlDocument.PreserveWhitespace = true;
        oXmlDocument.LoadXml(xml.OuterXml);
        if (oXmlDocument.GetElementsByTagName(uri).Count != 1)
            throw new Exception(string.Format("Elemento {0} nao encontrado para assinar", uri));

        XmlNode xmlSignature = oXmlDocument.GetElementsByTagName("Signature")[0];
        if (xmlSignature != null)
            oXmlDocument.DocumentElement.RemoveChild(xmlSignature);
        if (oXmlDocument.GetElementsByTagName("Signature").Count != 0)
            throw new Exception("Elemento ja foi assinado");

        System.Security.Cryptography.Xml.SignedXml signedInfo;
        System.Security.Cryptography.Xml.Reference reference = new System.Security.Cryptography.Xml.Reference();

        XmlNamespaceManager nsmgr = new XmlNamespaceManager(oXmlDocument.NameTable);
        nsmgr.AddNamespace("reinf", snamespace);

        string sXpath = string.Format("/descendant::reinf:{0}/@id", uri);
        XmlNode pathURI = oXmlDocument.SelectSingleNode(sXpath, nsmgr);
        if (pathURI == null)
            throw new Exception("Não foi encontrado o atributo ID para o URI");
        string SURI = pathURI.Value.ToString();
        reference.Uri = "#" + SURI;
        reference.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";

        reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigEnvelopedSignatureTransform());
        reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigC14NTransform());

        signedInfo = new System.Security.Cryptography.Xml.SignedXml(oXmlDocument);

        // The direct cast throws InvalidCastException when the certificate's private key is not an
        // RSACryptoServiceProvider. A null PrivateKey passes the cast and is handled by the null
        // test.
        System.Security.Cryptography.RSACryptoServiceProvider rsaCSP = (System.Security.Cryptography.RSACryptoServiceProvider)certificado.PrivateKey;
        // A key on a removable hardware device is used in place, because its private part cannot
        // be copied out. Any other key is copied into a fresh provider below.
        if (rsaCSP != null && rsaCSP.CspKeyContainerInfo.Removable == true && rsaCSP.CspKeyContainerInfo.HardwareDevice == true)
        {
            signedInfo.SigningKey = rsaCSP;
        }
        // try to import the key information from the certificate
        if (signedInfo.SigningKey == null)
        {
            // ToXmlString(true) exports the private parameters, so this path requires a key that
            // allows export.
            string privateKey = certificado.PrivateKey.ToXmlString(true);
            System.Security.Cryptography.RSACryptoServiceProvider providerRsa = new System.Security.Cryptography.RSACryptoServiceProvider();
            // don't want to persist the key in the key container
            providerRsa.PersistKeyInCsp = false;
            providerRsa.FromXmlString(privateKey);
            signedInfo.SigningKey = providerRsa;
        }
        // The signature method is set on SignedInfo before AddReference and ComputeSignature, so
        // the signature is computed with RSA-SHA256 rather than the SignedXml default.
        signedInfo.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        signedInfo.AddReference(reference);

        System.Security.Cryptography.Xml.KeyInfo oKeyInfo = new System.Security.Cryptography.Xml.KeyInfo();
        oKeyInfo.AddClause(new System.Security.Cryptography.Xml.KeyInfoX509Data(certificado));
        signedInfo.KeyInfo = oKeyInfo;
        signedInfo.ComputeSignature();
        return signedInfo.GetXml();
    }
    /// <summary>
    /// Signs in place: the Signature is computed over oXmlElement and appended to the document,
    /// next to the element named uri, inside that element's parent. The element named uri must
    /// occur exactly once below oXmlElement, and the certificate must carry a private key.
    /// </summary>
    internal static unsafe void AssinarElemento(CConexaoWebServiceNFeBase* c, XmlDocument oXmlDocument, XmlElement oXmlElement, string uri, string Namespace, System.Security.Cryptography.X509Certificates.X509Certificate2 certificado)
    {
        if (oXmlElement.GetElementsByTagName(uri).Count != 1)
            throw new Exception("nao tem nfe");

        // Unlike AssinarXml, removal goes through ParentNode, so an existing Signature at any
        // depth under the element is dropped before the check for a leftover one.
        XmlNode xmlSignature = oXmlElement.GetElementsByTagName("Signature")[0];
        if (xmlSignature != null)
            xmlSignature.ParentNode.RemoveChild(xmlSignature);
        if (oXmlElement.GetElementsByTagName("Signature").Count != 0)
            throw new Exception("nfe ja foi assinada");

        if (!certificado.HasPrivateKey)
            throw new Exception("Certificado Digital deve possuir chave privada.");

        System.Security.Cryptography.Xml.SignedXml signedInfo = new System.Security.Cryptography.Xml.SignedXml(oXmlElement);
        System.Security.Cryptography.Xml.Reference reference = new System.Security.Cryptography.Xml.Reference();

        XmlNamespaceManager nsmgr = new XmlNamespaceManager(oXmlDocument.NameTable);
        // The path starts with "/", so it is evaluated from the document root and not from
        // oXmlElement. It returns the first matching element with an "Id" attribute anywhere in
        // that document. Only the capitalised "Id" is tried here.
        string sXpathID = string.Format("/descendant::bk:{0}/@Id", uri);
        nsmgr.AddNamespace("bk", Namespace);

        XmlNode pathURI = oXmlElement.SelectSingleNode(sXpathID, nsmgr);
        if (pathURI == null)
        {
            throw new Exception("falta uri");
        }
        string SURI = pathURI.Value.ToString();
        reference.Uri = "#" + SURI;

        reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigEnvelopedSignatureTransform());
        reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigC14NTransform());

        signedInfo.SigningKey = certificado.PrivateKey;
        signedInfo.AddReference(reference);
        signedInfo.ComputeSignature();
        System.Security.Cryptography.Xml.KeyInfo oKeyInfo = new System.Security.Cryptography.Xml.KeyInfo();
        oKeyInfo.AddClause(new System.Security.Cryptography.Xml.KeyInfoX509Data(certificado));
        signedInfo.KeyInfo = oKeyInfo;
        System.Xml.XmlElement xmlDigitalSignature = signedInfo.GetXml();
        // ImportNode copies the signature into oXmlDocument. The copy is appended as the last
        // child of the parent of the uri element, so it becomes a sibling placed after that
        // element.
        oXmlElement.GetElementsByTagName(uri)[0].ParentNode.AppendChild(oXmlDocument.ImportNode(xmlDigitalSignature, true));
    }
}
