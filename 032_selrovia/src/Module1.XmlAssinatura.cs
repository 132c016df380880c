/*
 * Bridges raw, fixed-offset memory structures and .NET services for the rest of the module. The
 * unmanaged helpers allocate, release and copy blocks by reading pointers at fixed offsets. The
 * managed helpers load XML, including a gzip-plus-Base64 payload that is repaired when it fails to
 * parse, read settings from a wsdl.dat file, and run namespace-aware XPath lookups. They also add
 * and remove XML-DSig signatures with an X509 certificate. Three static tick stamps (goe, god,
 * gya) are shared state: ResetTickStamp and IsTickWithinTimeout both read and update goe.
 */
#define TRACE

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

internal partial class Module1
{
    internal unsafe static void* ALVIRO_CONEXAOGNRE_INIT()
    {
        // Allocates 320 bytes and passes them to jef, which builds the result. The same size is
        // passed to delete if anything fails.
        CConexaoGNRE* ptr = (CConexaoGNRE*)@new(320U);
        // The flag is set only after jef returns, so the finally block frees the block only when
        // jef throws. A null allocation returns null without calling jef.
        bool flag = false;
        CConexaoGNRE* result;
        try
        {
            if (ptr != null)
            {
                result = jef(ptr);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr, 320U);
            }
        }
        return (void*)result;
    }

    internal unsafe static void ReleaseXaBlock(std.xa* A_0)
    {
        // Passes the pointer held in the structure's first 4-byte field to hvz, with a count of 1
        // and an element size of 64. The sibling release methods below follow the same pattern
        // with their own sizes.
        hvz((void*)(*(int*)A_0), 1U, 64U);
    }

    internal unsafe static void ReleaseTlBlock(std.tl* A_0)
    {
        hvz((void*)(*(int*)A_0), 1U, 48U);
    }

    internal unsafe static void ReleaseOaContainer(std.oa* A_0)
    {
        // Releases only the buffer the container points to, through ReleaseOaBuffer. The container
        // itself is left to its owner.
        ReleaseOaBuffer(A_0);
    }

    internal unsafe static void ReleaseOdBlock(std.od* A_0)
    {
        hvz((void*)(*(int*)A_0), 1U, 20U);
    }

    internal unsafe static void ReleaseXaNode(std.xa* A_0, std.xc* _Pnode)
    {
        // Unlike ReleaseXaBlock, this releases the node pointer passed in, not the one stored in
        // the container.
        hvz((void*)_Pnode, 1U, 64U);
    }

    internal unsafe static std.xd* CopyWzValue(std.wz* A_0, std.xd* A_1)
    {
        *(int*)A_1 = *(int*)A_0;
        // Copies only the first 4-byte field of the source into the destination and returns the
        // destination, so calls can be chained.
        return A_1;
    }

    internal unsafe static void ReleaseOaBuffer(std.oa* A_0)
    {
        // The first field holds the buffer start and the field at offset 8 holds its end. Their
        // difference shifted right by 2 gives the count of 4-byte elements: a start of 1000 and an
        // end of 1040 gives 10.
        uint num = (uint)(*(int*)A_0);
        if (num != 0U)
        {
            // All three fields are zeroed after release, so a second call sees a zero start and
            // does nothing.
            hvz((void*)num, (uint)((int)((uint)(*(int*)((byte*)A_0 + 8)) - num) >> 2), 4U);
            *(int*)A_0 = 0;
            *(int*)((byte*)A_0 + 4) = 0;
            *(int*)((byte*)A_0 + 8) = 0;
        }
    }

    internal unsafe static void DestroyTreeNodes(std.wz* A_0, std.xc* _Rootnode)
    {
        std.xc* ptr = _Rootnode;
        // A non-zero byte at offset 13 marks a node that ends the walk. Passing such a node in
        // releases nothing.
        if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                // Recurses into the pointer at offset 8 first, then follows the pointer at offset
                // 0 to the next node. The current node's payload at offset 16 goes to mzk and the
                // node itself (64 bytes) to hvz.
                DestroyTreeNodes(A_0, (std.xc*)(*(int*)((byte*)ptr + 8)));
                ptr = (std.xc*)(*(int*)ptr);
                mzk((std.wu*)((byte*)_Rootnode + 16), 0U);
                hvz((void*)_Rootnode, 1U, 64U);
                // The next pointer is saved before the node is released, because it cannot be read
                // from freed memory.
                _Rootnode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 13) == 0);
        }
    }

    internal unsafe static void DisposeWebServiceConexao(CConexaoWebServiceNFeBase** A_0)
    {
        // Takes the address of the caller's pointer so it can be cleared; a second call on the
        // same variable then does nothing.
        uint num = (uint)(*(int*)A_0);
        if (num != 0U)
        {
            CConexaoWebServiceNFeBase* ptr = (CConexaoWebServiceNFeBase*)num;
            // kon runs on the object before its 40 bytes are returned with delete.
            kon(ptr);
            delete((void*)ptr, 40U);
            *A_0 = null;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool DirectoryExistsAnsi(sbyte* szDiretorio)
    {
        // Finds the terminating zero by hand to get the string length, so an empty path returns
        // false without calling Directory.Exists.
        sbyte* ptr = szDiretorio;
        if (*szDiretorio != 0)
        {
            do
            {
                ptr = ptr + 1;
            }
            while (*ptr != 0);
        }
        if (ptr - szDiretorio == 0)
        {
            return false;
        }
        int num;
        if (!Directory.Exists(new string(szDiretorio)))
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (long)num != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ReadDataHoraUtc(sbyte* lpszData, REG_WKDMAHMSUTC* regDataHora)
    {
        // Returns whatever ngo reports for parsing lpszData into regDataHora in DATA_HORA mode.
        return ngo(regDataHora, lpszData, REG_WKDMAHMSUTC.TIPO_DATA_HORA_UTC.DATA_HORA, 45, 58);
    }

    internal static MemoryStream CreateUtf8Stream(string strXml)
    {
        // Encodes the text as UTF-8 with no byte-order mark and returns the stream at position 0,
        // ready for XmlDocument.Load.
        MemoryStream memoryStream = new MemoryStream(new UTF8Encoding().GetBytes(strXml));
        memoryStream.Seek(0L, SeekOrigin.Begin);
        return memoryStream;
    }

    internal static XmlDocument LoadXmlFromGzipBase64(string strZip)
    {
        // Decodes the Base64 text, gunzips it and reads it as UTF-8. Invalid Base64 or gzip data
        // throws here, before the repair logic below can run.
        string text = new StreamReader(new GZipStream(new MemoryStream(Convert.FromBase64String(strZip)), CompressionMode.Decompress, false), Encoding.UTF8).ReadToEnd();
        XmlDocument xmlDocument = new XmlDocument();
        // A null XmlResolver stops external entities and DTDs from being fetched while loading.
        xmlDocument.XmlResolver = null;
        text = text.Trim();
        xmlDocument.PreserveWhitespace = true;
        try
        {
            xmlDocument.Load(Module1.CreateUtf8Stream(text));
        }
        catch (Exception ex)
        {
            // Repair path: runs only when the first load fails. If the repaired text still fails,
            // the first parser error is rethrown rather than the second.
            try
            {
                // Escapes any ampersand that does not start apos, quot, gt, lt, amp or a numeric
                // reference. For example "A & B" becomes "A &amp; B", while "&lt;" and "&#233;"
                // are left alone.
                text = Regex.Replace(text, "&(?!(?:apos|quot|[gl]t|amp);|#)", "&amp;");
                text = text.Replace("¢", "&cent;");
                text = text.Replace("£", "&pound;");
                text = text.Replace("¥", "&yen;");
                text = text.Replace("€", "&euro;");
                text = text.Replace("©", "&copy;");
                text = text.Replace("®", "&reg;");
                // dictionary holds each tag name's running open/close balance; dictionary2 holds
                // every raw tag text seen for that name.
                Dictionary<string, int> dictionary = new Dictionary<string, int>();
                Dictionary<string, List<string>> dictionary2 = new Dictionary<string, List<string>>();
                // The capture group keeps each tag as its own array entry between the text pieces,
                // so tags and content can be told apart.
                string[] array = Regex.Split(text, "(<.+?>+)");
                int i = 0;
                while (i < array.Length)
                {
                    string text2 = array[i];
                    if (!string.IsNullOrEmpty(text2))
                    {
                        text2 = text2.Trim();
                        if (text2.StartsWith("<") && text2.EndsWith(">"))
                        {
                            char[] array2 = new char[1];
                            array2[0] = ' ';
                            // The first space-separated token gives the tag name, so attributes
                            // are ignored: "<det nItem=\"1\">" yields "<det".
                            string[] array3 = text2.Split(array2, StringSplitOptions.RemoveEmptyEntries);
                            if (array3.Length != 0)
                            {
                                string text3 = array3[0].Trim();
                                int num = 0;
                                // An opening tag counts +1, a closing tag -1 and a self-closing
                                // tag 0 toward its name's balance.
                                int num2 = 1;
                                if (text2.StartsWith("</"))
                                {
                                    num2 = -1;
                                }
                                else
                                {
                                    num2 = ((text2.EndsWith("/>") ? 0 : num2));
                                }
                                // Strips the angle brackets and slash, so "<det", "</det>" and
                                // "<det/>" all count under the same key "det".
                                text3 = text3.Replace("<", "");
                                text3 = text3.Replace(">", "");
                                text3 = text3.Replace("/", "");
                                int num3;
                                if (dictionary.TryGetValue(text3, out num))
                                {
                                    num3 = num;
                                }
                                else
                                {
                                    num3 = 0;
                                }
                                num = num3;
                                dictionary[text3] = num2 + num;
                                List<string> list = null;
                                if (!dictionary2.TryGetValue(text3, out list))
                                {
                                    list = new List<string>();
                                }
                                list.Add(text2);
                                dictionary2[text3] = list;
                            }
                        }
                    }
                    i++;
                }
                foreach (KeyValuePair<string, int> keyValuePair in dictionary)
                {
                    // A non-zero balance means the name was opened and closed a different number
                    // of times. For "<a><b>x</a>", a ends at 0 and b at 1, so every "<b>" text is
                    // escaped to "&lt;b&gt;" and loads as plain text.
                    if (keyValuePair.Value != 0)
                    {
                        List<string> list2 = null;
                        if (dictionary2.TryGetValue(keyValuePair.Key, out list2))
                        {
                            foreach (string text4 in list2)
                            {
                                string value = text4;
                                value = text4.Replace("<", "&lt;");
                                value = value.Replace(">", "&gt;");
                                // Replace changes every copy of that tag text anywhere in the
                                // document, so repeated entries in the list find nothing left to
                                // change.
                                text = text.Replace(text4, value);
                                Trace.WriteLine(string.Format("trocando de {0} para {1}", text4, value));
                            }
                        }
                    }
                }
                xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.PreserveWhitespace = true;
                xmlDocument.Load(Module1.CreateUtf8Stream(text));
            }
            catch (Exception)
            {
                throw ex;
            }
        }
        // Adds a UTF-8, version 1.0 XML declaration before the root when the loaded text had none,
        // so callers always get one.
        XmlNode firstChild = xmlDocument.FirstChild;
        if (firstChild.NodeType != XmlNodeType.XmlDeclaration)
        {
            XmlElement documentElement = xmlDocument.DocumentElement;
            xmlDocument.InsertBefore(xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null), documentElement);
        }
        return xmlDocument;
    }

    internal static string BytesToHexString(byte[] ba)
    {
        // Capacity is two characters per byte. Each byte is written as two uppercase hex digits,
        // so {0x0A, 0xFF} gives "0AFF" and an empty array gives "".
        StringBuilder stringBuilder = new StringBuilder(ba.Length << 1);
        int i = 0;
        if (0 < ba.Length)
        {
            do
            {
                stringBuilder.AppendFormat("{0:X2}", ba[i]);
                i++;
            }
            while (i < ba.Length);
        }
        return stringBuilder.ToString();
    }

    internal unsafe static void LoadWsdlSettings(ATL.v* sDiretoriosRaiz, CPropriedades_WSDL* propriedadesWSDL)
    {
        // Passes the address of each field of the structure, by its byte offset, so
        // LoadWsdlSettingsInto can fill them in place.
        Module1.LoadWsdlSettingsInto(sDiretoriosRaiz, (uint*)propriedadesWSDL, (uint*)((byte*)propriedadesWSDL + 4), (sbyte*)((byte*)propriedadesWSDL + 8), (bool*)((byte*)propriedadesWSDL + 9), (sbyte*)((byte*)propriedadesWSDL + 10), (bool*)((byte*)propriedadesWSDL + 11), (ushort*)((byte*)propriedadesWSDL + 12), (bool*)((byte*)propriedadesWSDL + 14), (bool*)((byte*)propriedadesWSDL + 15));
    }

    internal unsafe static void LoadWsdlSettingsInto(ATL.v* sDiretoriosRaiz, uint* WSDL_iTimeOut, uint* WSDL_iNumeroTentativas, sbyte* WSDL_cManterLOGTransacaoSEFAZ, bool* WSDL_cIgnorar_ServerCertificate, sbyte* WSDL_cWSDLDinamico, bool* WSDL_cExpect100Continue, ushort* WSDL_iQuantidadeMesesAnterioresBuscaNFe, bool* WSDL_cValidarEsquemaSaida, bool* WSDL_cValidarEsquemaEntrada)
    {
        *WSDL_iTimeOut = 60000;
        *WSDL_iNumeroTentativas = 5;
        *WSDL_cManterLOGTransacaoSEFAZ = 1;
        *(sbyte*)WSDL_cIgnorar_ServerCertificate = 1;
        *WSDL_cWSDLDinamico = 0;
        *(sbyte*)WSDL_cExpect100Continue = 1;
        // Any error, such as a missing wsdl.dat, bad XML or a number out of range, is swallowed.
        // Values read before the failure stay set and the rest keep their defaults, so the order
        // of reads below matters.
        try
        {
            // wsdl.dat is read from the root directory that nfp returns for sDiretoriosRaiz.
            string text = Path.Combine(new string(nfp((ATL.cg*)sDiretoriosRaiz)), "wsdl.dat");
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.PreserveWhitespace = true;
            xmlDocument.Load(text);
            XmlNode xmlNode = null;
            // The indexer finds only direct children of the root element with this exact name;
            // missing elements leave the field unchanged.
            xmlNode = xmlDocument.DocumentElement["ManterLOGTransacaoSEFAZ"];
            if (xmlNode != null)
            {
                *WSDL_cManterLOGTransacaoSEFAZ = (sbyte)Convert.ToByte(xmlNode.InnerText);
            }
            xmlNode = xmlDocument.DocumentElement["Ignorar_ServerCertificate"];
            if (xmlNode != null)
            {
                // Convert.ToByte accepts only 0 to 255, and any non-zero value is stored as 1. For
                // example "2" becomes true, while "-1" throws and ends the read.
                int num = (int)(Convert.ToByte(xmlNode.InnerText));
                int num2;
                if (num == 0)
                {
                    num2 = 0;
                }
                else
                {
                    num2 = 1;
                }
                num = num2;
                *(sbyte*)WSDL_cIgnorar_ServerCertificate = (sbyte)num;
            }
            xmlNode = xmlDocument.DocumentElement["WSDLDinamico"];
            if (xmlNode != null)
            {
                *WSDL_cWSDLDinamico = (sbyte)Convert.ToByte(xmlNode.InnerText);
            }
            xmlNode = xmlDocument.DocumentElement["Expect100Continue"];
            if (xmlNode != null)
            {
                int num = (int)(Convert.ToByte(xmlNode.InnerText));
                int num2;
                if (num == 0)
                {
                    num2 = 0;
                }
                else
                {
                    num2 = 1;
                }
                num = num2;
                *(sbyte*)WSDL_cExpect100Continue = (sbyte)num;
            }
            xmlNode = xmlDocument.DocumentElement["TimeOut"];
            if (xmlNode != null)
            {
                *(int*)WSDL_iTimeOut = Convert.ToInt32(xmlNode.InnerText);
            }
            xmlNode = xmlDocument.DocumentElement["iNumeroTentativas"];
            if (xmlNode != null)
            {
                *(int*)WSDL_iNumeroTentativas = (int)(Convert.ToInt16(xmlNode.InnerText));
            }
            xmlNode = xmlDocument.DocumentElement["QuantidadeMesesAnterioresBuscaNFe"];
            if (xmlNode != null)
            {
                *WSDL_iQuantidadeMesesAnterioresBuscaNFe = (ushort)Convert.ToInt16(xmlNode.InnerText);
            }
            xmlNode = xmlDocument.DocumentElement["ValidarEsquemaSaida"];
            if (xmlNode != null)
            {
                int num = (int)(Convert.ToByte(xmlNode.InnerText));
                int num2;
                if (num == 0)
                {
                    num2 = 0;
                }
                else
                {
                    num2 = 1;
                }
                num = num2;
                *(sbyte*)WSDL_cValidarEsquemaSaida = (sbyte)num;
            }
            xmlNode = xmlDocument.DocumentElement["ValidarEsquemaEntrada"];
            if (xmlNode != null)
            {
                int num = (int)(Convert.ToByte(xmlNode.InnerText));
                int num2;
                if (num == 0)
                {
                    num2 = 0;
                }
                else
                {
                    num2 = 1;
                }
                num = num2;
                *(sbyte*)WSDL_cValidarEsquemaEntrada = (sbyte)num;
            }
        }
        catch (Exception)
        {
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsTickWithinTimeout()
    {
        // Elapsed time since the stamp in goe is compared with the limit in god. Once exceeded,
        // the stamp restarts at the current tick and false is returned once; later calls return
        // true until the limit passes again.
        if (Environment.TickCount - goe > god)
        {
            goe = Environment.TickCount;
            return false;
        }
        return true;
    }

    internal static XmlNode FindElementByParentName(string str, XmlDocument doc, int index, string parentNodeName)
    {
        // The search starts at the given index and returns the first element from there whose
        // parent has the requested name. An empty parent name returns the element at that index
        // itself.
        XmlNodeList elementsByTagName = doc.GetElementsByTagName(str);
        if (elementsByTagName != null && index < elementsByTagName.Count)
        {
            do
            {
                XmlNode xmlNode = elementsByTagName.Item(index);
                index++;
                if (string.IsNullOrEmpty(parentNodeName))
                {
                    return xmlNode;
                }
                if (xmlNode.ParentNode.Name == parentNodeName)
                {
                    return xmlNode;
                }
            }
            while (index < elementsByTagName.Count);
        }
        return null;
    }

    internal static XmlNode FindNodeByAttribute(string sNodeCollectionName, string sNodeName, string sAttributeName, string sAttributeValue, XmlDocument doc)
    {
        // Only the first element named sNodeCollectionName in the document is searched, and only
        // its direct children.
        XmlNode xmlNode = Module1.FindElementByParentName(sNodeCollectionName, doc, 0, string.Empty);
        if (xmlNode != null)
        {
            int i = 0;
            while (i < xmlNode.ChildNodes.Count)
            {
                XmlNode xmlNode2 = xmlNode.ChildNodes[i];
                if (xmlNode2.Name == sNodeName)
                {
                    int j = 0;
                    while (j < xmlNode2.Attributes.Count)
                    {
                        XmlAttribute xmlAttribute = xmlNode2.Attributes[j];
                        // Both the attribute name and its value must match exactly, including
                        // case; the first child that matches wins.
                        if (xmlAttribute.Name == sAttributeName && xmlAttribute.InnerText == sAttributeValue)
                        {
                            return xmlNode2;
                        }
                        j++;
                    }
                }
                i++;
            }
        }
        return null;
    }

    internal static XmlNode CloneNodeShallow(XmlNode node, XmlDocument doc)
    {
        // Builds an element with only the same name and the combined text, so attributes and child
        // elements are not carried over.
        XmlElement xmlElement = doc.CreateElement(node.Name);
        xmlElement.InnerText = node.InnerText;
        return xmlElement;
    }

    internal static XmlNode SaveNodeToFile(XmlNode node, string Arquivo)
    {
        // Writes the node with indentation in UTF-8 to the named file, creating or overwriting it.
        // The same node is returned so calls can be chained.
        XmlTextWriter xmlTextWriter = new XmlTextWriter(Arquivo, Encoding.UTF8);
        xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
        node.WriteTo(xmlTextWriter);
        xmlTextWriter.Flush();
        xmlTextWriter.Close();
        return node;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcceptAnyServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        // Has the RemoteCertificateValidationCallback shape, but accepts the server certificate
        // only when the TLS layer reported no policy errors.
        return sslPolicyErrors == SslPolicyErrors.None;
    }

    internal static XmlNode SelectSingleNodeWithNamespaceFromXml(string xmlNFe, string prefixoNamespace, string Namespace, string Chave)
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.XmlResolver = null;
        xmlDocument.LoadXml(xmlNFe);
        XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
        // Binds one prefix to the namespace, so the XPath in Chave must use that prefix on every
        // namespaced step. The three sibling helpers below differ only in what they load or search
        // from.
        xmlNamespaceManager.AddNamespace(prefixoNamespace, Namespace);
        return xmlDocument.SelectSingleNode(Chave, xmlNamespaceManager);
    }

    internal static XmlNode SelectSingleNodeWithNamespaceFromDoc(XmlDocument xml, string prefixoNamespace, string Namespace, string Chave)
    {
        XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(xml.NameTable);
        xmlNamespaceManager.AddNamespace(prefixoNamespace, Namespace);
        return xml.SelectSingleNode(Chave, xmlNamespaceManager);
    }

    internal static XmlNode SelectSingleNodeWithNamespaceFromElement(XmlDocument xmlDoc, XmlElement xmlElement, string prefixoNamespace, string Namespace, string Chave)
    {
        XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(xmlDoc.NameTable);
        xmlNamespaceManager.AddNamespace(prefixoNamespace, Namespace);
        return xmlElement.SelectSingleNode(Chave, xmlNamespaceManager);
    }

    internal static XmlNodeList SelectNodesWithNamespace(XmlDocument xmlDoc, XmlElement xmlElement, string prefixoNamespace, string Namespace, string Chave)
    {
        XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(xmlDoc.NameTable);
        xmlNamespaceManager.AddNamespace(prefixoNamespace, Namespace);
        return xmlElement.SelectNodes(Chave, xmlNamespaceManager);
    }

    internal unsafe static sbyte* StringToAnsiBuffer(string sIn, a.xh* cOut)
    {
        *(sbyte*)cOut = 0;
        if (sIn != null)
        {
            uint num;
            if ((uint)sIn.Length < 31U)
            {
                num = (uint)sIn.Length;
            }
            else
            {
                num = 31U;
            }
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)num));
            sbyte* ptr = (sbyte*)intPtr.ToPointer();
            nav(cOut, ptr);
            IntPtr intPtr2 = new IntPtr((void*)ptr);
            Marshal.FreeHGlobal(intPtr2);
        }
        return (sbyte*)cOut;
    }

    internal static void ResetTickStamp()
    {
        goe = Environment.TickCount;
    }

    internal static void SetGyaTickStamp()
    {
        gya = Environment.TickCount;
    }

    internal static string SignXmlMessage(string mensagemXML, X509Certificate2 certificado)
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.XmlResolver = null;
        xmlDocument.LoadXml(mensagemXML);
        // The cast requires the certificate's private key to be an RSACryptoServiceProvider; any
        // other key type throws InvalidCastException here.
        RSACryptoServiceProvider rSACryptoServiceProvider2 = (RSACryptoServiceProvider)certificado.PrivateKey;
        KeyInfo keyInfo = new KeyInfo();
        keyInfo.AddClause(new KeyInfoX509Data(certificado));
        SignedXml signedXml = new SignedXml(xmlDocument);
        signedXml.SigningKey = rSACryptoServiceProvider2;
        signedXml.KeyInfo = keyInfo;
        Reference reference = new Reference();
        // An empty URI with the enveloped transform signs the whole document while leaving out the
        // Signature element itself.
        reference.Uri = string.Empty;
        reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
        reference.AddTransform(new XmlDsigC14NTransform(false));
        signedXml.AddReference(reference);
        signedXml.ComputeSignature();
        XmlElement xml = signedXml.GetXml();
        // The finished Signature element is appended as the last child of the root element.
        xmlDocument.DocumentElement.AppendChild(xmlDocument.ImportNode(xml, true));
        return xmlDocument.InnerXml;
    }

    internal static string SignXmlStringByTag(string conteudoXML, X509Certificate2 certificado, string tag, bool bSemTagId)
    {
        // With the tag used as its own Id source, the Id is read from each signed element itself.
        return Module1.SignXmlStringByTagAndId(conteudoXML, certificado, tag, tag, bSemTagId);
    }

    internal static string SignXmlStringByTagAndId(string conteudoXML, X509Certificate2 certificado, string tag, string tagId, bool bSemTagId)
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.XmlResolver = null;
        StringReader inStream = new StringReader(conteudoXML);
        // Loaded without PreserveWhitespace, so insignificant whitespace is removed before
        // signing. Formatting.None below adds no indentation to the signed output.
        xmlDocument.Load(inStream);
        Module1.SignXmlDocumentByTagAndId(xmlDocument, certificado, tag, tagId, bSemTagId);
        StringWriter stringWriter = new StringWriter();
        XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter);
        xmlTextWriter.Formatting = System.Xml.Formatting.None;
        xmlDocument.WriteTo(xmlTextWriter);
        return stringWriter.ToString();
    }

    internal static void SignXmlDocumentByTag(XmlDocument doc, X509Certificate2 certificado, string tag, bool bSemTagId)
    {
        Module1.SignXmlDocumentByTagAndId(doc, certificado, tag, tag, bSemTagId);
    }

    internal static void SignXmlDocumentByTagAndId(XmlDocument doc, X509Certificate2 certificado, string tag, string tagId, bool bSemTagId)
    {
        // Every element named tag is signed in turn, each with its own Signature element.
        IEnumerator enumerator = doc.GetElementsByTagName(tag).GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                XmlElement xmlElement = (XmlElement)enumerator.Current;
                XmlElement xmlElement2 = null;
                Reference reference = null;
                XmlElement xmlElement3 = xmlElement;
                SignedXml signedXml = new SignedXml(xmlElement);
                signedXml.SigningKey = certificado.PrivateKey;
                string text = string.Empty;
                if (!bSemTagId)
                {
                    // When tagId differs, the Id always comes from the first element named tagId
                    // in the whole document, whatever element is being signed. If no such element
                    // exists, the signed element's own Id is used.
                    if (tagId != tag)
                    {
                        XmlNodeList elementsByTagName = doc.GetElementsByTagName(tagId);
                        if (elementsByTagName.Count > 0)
                        {
                            xmlElement3 = (XmlElement)elementsByTagName[0];
                        }
                    }
                    // Four spellings of the Id attribute are tried in a fixed order (id, Id, ID,
                    // iD). CNFSAUTOException is thrown when none is present.
                    if (xmlElement3.HasAttribute("id"))
                    {
                        text = xmlElement3.Attributes.GetNamedItem("id").Value;
                    }
                    else if (xmlElement3.HasAttribute("Id"))
                    {
                        text = xmlElement3.Attributes.GetNamedItem("Id").Value;
                    }
                    else if (xmlElement3.HasAttribute("ID"))
                    {
                        text = xmlElement3.Attributes.GetNamedItem("ID").Value;
                    }
                    else
                    {
                        if (!xmlElement3.HasAttribute("iD"))
                        {
                            throw new CNFSAUTOException("Tag " + tag + " não tem atributo Id", -2147483638);
                        }
                        text = xmlElement3.Attributes.GetNamedItem("iD").Value;
                    }
                    reference = new Reference("#" + text);
                }
                else
                {
                    // With bSemTagId, the empty URI makes the reference cover the document that
                    // owns the element, not an Id-marked part of it.
                    reference = new Reference();
                    reference.Uri = "";
                }
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                reference.AddTransform(new XmlDsigC14NTransform());
                signedXml.AddReference(reference);
                KeyInfo keyInfo = new KeyInfo();
                keyInfo.AddClause(new KeyInfoX509Data(certificado));
                signedXml.KeyInfo = keyInfo;
                signedXml.ComputeSignature();
                // The Signature element is built by hand, in the order SignedInfo, SignatureValue,
                // KeyInfo, under the XML-DSig namespace.
                XmlElement xmlElement4 = doc.CreateElement("Signature", "http://www.w3.org/2000/09/xmldsig#");
                XmlElement xml = signedXml.SignedInfo.GetXml();
                XmlElement xml2 = signedXml.KeyInfo.GetXml();
                xmlElement2 = doc.CreateElement("SignatureValue", xmlElement4.NamespaceURI);
                string innerText = Convert.ToBase64String(signedXml.Signature.SignatureValue);
                XmlText newChild = doc.CreateTextNode(innerText);
                xmlElement2.AppendChild(newChild);
                xmlElement4.AppendChild(doc.ImportNode(xml, true));
                xmlElement4.AppendChild(xmlElement2);
                xmlElement4.AppendChild(doc.ImportNode(xml2, true));
                // The signature becomes the last child of the Id-bearing element's parent, so it
                // sits as a sibling of the signed part.
                xmlElement3.ParentNode.AppendChild(xmlElement4);
                // The log holds the inner text of SignedInfo, which includes the digest, along
                // with the element's full XML.
                Trace.WriteLine(string.Format("Assinando Elemento: {0}\nDigestValue: {1}\nXML: {2}\n", xmlElement.LocalName, xml.InnerText, xmlElement.OuterXml));
            }
        }
        finally
        {
            IDisposable disposable;
            if ((disposable = (enumerator as IDisposable)) != null)
            {
                disposable.Dispose();
            }
        }
    }

    internal static string RemoveSignaturesFromString(string conteudoXML)
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.XmlResolver = null;
        StringReader inStream = new StringReader(conteudoXML);
        // Loads, strips the signatures and writes the result back without added formatting,
        // mirroring SignXmlStringByTagAndId.
        xmlDocument.Load(inStream);
        Module1.RemoveSignaturesFromDocument(xmlDocument);
        StringWriter stringWriter = new StringWriter();
        XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter);
        xmlTextWriter.Formatting = System.Xml.Formatting.None;
        xmlDocument.WriteTo(xmlTextWriter);
        return stringWriter.ToString();
    }

    internal static void RemoveSignaturesFromDocument(XmlDocument doc)
    {
        // The list is live and shrinks as nodes are removed, so the loop always removes index 0
        // until no element named Signature is left anywhere in the document.
        XmlNodeList elementsByTag = doc.GetElementsByTagName("Signature");
        if (elementsByTag.Count > 0)
        {
            do
            {
                elementsByTag[0].ParentNode.RemoveChild(elementsByTag[0]);
            }
            while (elementsByTag.Count > 0);
        }
    }
}
