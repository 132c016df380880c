/*
 * Holds connection logic shared across cities, reading and writing fields at fixed offsets from
 * the raw connection pointer. The structure at offset 1392 supplies the settings consulted
 * throughout. The code picks the branch and distribution entries for a connection and keeps a
 * retry count and last-query tick inside a lot document. It also records status flags in a control
 * file and reads extension fields from XML files. Objects are serialized under a chosen root
 * element through a cached XmlSerializer.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Serialization;

internal partial class Module1
{
    /// <summary>
    /// Stores the branch pointer at 5152, then scans the entries from nhx for one whose nhw equals
    /// it. On a match, that entry goes to nhv with the connection's branch structure at 5560. If
    /// nhu then reports items, the first one goes to nht with the distribution at 5764 and the
    /// method returns. A match without items, or no match, falls back to the settings' first entry
    /// from nhq when nhr is above zero; otherwise the distribution is left unchanged.
    /// </summary>
    internal static unsafe void iqi(CConexaoNFSe* c, ushort iPonteiroFilial)
    {
        *(ushort*)((nint)c + 5152) = iPonteiroFilial;
        CWKDadosDF_MestreNFSe* mestre = (CWKDadosDF_MestreNFSe*)((nint)c + 1392);
        CWKDadosDF_FilialMestreNFSe* filialMestreConexao = (CWKDadosDF_FilialMestreNFSe*)((nint)c + 5560);
        CWKDadosDF_DistribuicaoNFSe* distribuicao = (CWKDadosDF_DistribuicaoNFSe*)((nint)c + 5764);
        for (ushort toReturn1 = 0; toReturn1 < nhy(mestre); toReturn1++)
        {
            CWKDadosDF_FilialMestreNFSe* filialMestre = nhx(mestre, toReturn1);
            if (nhw(filialMestre) == iPonteiroFilial)
            {
                nhv(filialMestreConexao, filialMestre);
                if (nhu(filialMestreConexao) > 0)
                {
                    nht(distribuicao, nhs(filialMestreConexao, 0));
                    return;
                }
                break;
            }
        }
        if (nhr(mestre) > 0)
        {
            nht(distribuicao, nhq(mestre, 0));
        }
    }

    /// <summary>
    /// sMensagemXML is used as a file path, because iqt loads it from disk and returns the
    /// CNPJPrestador extension field.
    /// </summary>
    internal static unsafe string iql(CConexaoNFSe* c, string sMensagemXML)
    {
        return iqt(sMensagemXML, "CNPJPrestador");
    }

    internal static unsafe int iqm(CConexaoNFSe* c, XmlDocument docLote)
    {
        return iqm(c, docLote, docLote.DocumentElement);
    }

    /// <summary>
    /// Returns 1 when the last query was less than nhl seconds ago, otherwise 0. The tick
    /// difference is taken as unsigned, so it stays correct across a tick counter wrap. For
    /// example, stored 4000, now 9000 and nhl 10 give 5000 &lt; 10000, so the result is 1. The
    /// first call only creates UltimaConsulta and returns 0; an existing value is refreshed by iqn,
    /// not here.
    /// </summary>
    internal static unsafe int iqm(CConexaoNFSe* c, XmlDocument docLote, XmlNode rootInfo)
    {
        uint pUltimaConsulta = GetTickCount();
        XmlNode node = nan("UltimaConsulta", docLote, 0, string.Empty);
        if (node != null)
        {
            if ((uint)((int)pUltimaConsulta - Convert.ToInt32(node.InnerText)) < nhl((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) * 1000u)
            {
                return 1;
            }
        }
        else
        {
            node = docLote.CreateElement("UltimaConsulta");
            node.AppendChild(docLote.CreateTextNode(Convert.ToString((int)pUltimaConsulta)));
            rootInfo.AppendChild(node);
        }
        return 0;
    }

    internal static unsafe int iqn(CConexaoNFSe* c, XmlDocument docLote)
    {
        XmlNode node = docLote.DocumentElement;
        return iqn(c, docLote, node);
    }

    /// <summary>
    /// The first call adds NumeroTentativas with 0 and returns 1. Later calls refresh
    /// UltimaConsulta when present, return 0 once the count equals ngh, and otherwise increment it
    /// and return 1. With ngh 3, the count goes 0, 1, 2, 3 and the fifth call returns 0. Changes
    /// stay in docLote until the caller saves it.
    /// </summary>
    internal static unsafe int iqn(CConexaoNFSe* c, XmlDocument docLote, XmlNode rootInfo)
    {
        XmlNode node = nan("NumeroTentativas", docLote, 0, string.Empty);
        if (node == null)
        {
            node = docLote.CreateElement("NumeroTentativas");
            node.AppendChild(docLote.CreateTextNode("0"));
            rootInfo.AppendChild(node);
        }
        else
        {
            XmlNode node2 = nan("UltimaConsulta", docLote, 0, string.Empty);
            if (node2 != null)
            {
                node2.InnerText = Convert.ToString((int)GetTickCount());
            }
            uint pNumeroTentativas = (uint)Convert.ToInt32(node.InnerText);
            if (ngh((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == pNumeroTentativas)
            {
                return 0;
            }
            node.InnerText = Convert.ToString(pNumeroTentativas + 1u);
        }
        return 1;
    }

    /// <summary>
    /// 0x1420 is 5152, the branch pointer iqi stores, so miv looks up the certificate for the
    /// branch chosen by the last iqi call.
    /// </summary>
    internal static unsafe X509Certificate2 iqo(CConexaoNFSe* c)
    {
        return miv((CNFeCertificados*)((nint)c + 0x1424L), *(ushort*)((nint)c + 0x1420L), 0);
    }

    /// <summary>
    /// Writes the record's first ushort into GravouStatusFT, and Sim or an empty string into
    /// GravouProtocolo and TentouEnviarEmail from the bytes at offsets 8 and 9. The result is saved
    /// with naq. All three elements must exist, as in the skeleton irs writes, or SelectSingleNode
    /// returns null and the assignment throws.
    /// </summary>
    internal static unsafe int iqr(CConexaoNFSe* c, string sArquivo, tagREG_STATUS_NFSE_CONTROLEPS* RegControle)
    {
        FileStream fs = File.Open(sArquivo, FileMode.Open);
        fs.Close();
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(sArquivo);

        xmlDocument.SelectSingleNode("//GravouStatusFT").InnerText = Convert.ToString(*(ushort*)RegControle);
        XmlNode xmlGravouProtocolo = xmlDocument.SelectSingleNode("//GravouProtocolo");
        xmlGravouProtocolo.InnerText = 0 != *(sbyte*)((IntPtr)RegControle + 8) ? "Sim" : "";
        XmlNode xmlTentouEnviarEmail = xmlDocument.SelectSingleNode("//TentouEnviarEmail");
        xmlTentouEnviarEmail.InnerText = 0 != *(sbyte*)((IntPtr)RegControle + 9) ? "Sim" : "";
        naq(xmlDocument, sArquivo);
        return 0;
    }

    /// <summary>
    /// Only XmlException becomes CNFSAUTOException; IO errors from the open check or the load pass
    /// through unchanged.
    /// </summary>
    internal static string iqt(string sNomeArquivoXml, string attributeName)
    {
        FileStream fs = File.Open(sNomeArquivoXml, FileMode.Open);
        fs.Close();
        XmlDocument xmlDoc = new XmlDocument();
        try
        {
            xmlDoc.Load(sNomeArquivoXml);
        }
        catch (XmlException ex)
        {
            throw new CNFSAUTOException(string.Format("Falha ao carregar o arquivo Xml.\n{0}", ex.Message), -2147216614);
        }
        return iqt(xmlDoc, attributeName);
    }

    /// <summary>
    /// Passes Extensions, Field, Id and the field name to nao, and returns null when it finds
    /// nothing.
    /// </summary>
    internal static string iqt(XmlDocument xmlDoc, string attributeName)
    {
        XmlNode node = nao("Extensions", "Field", "Id", attributeName, xmlDoc);
        if (node == null)
        {
            return null;
        }
        return node.InnerText;
    }

    /// <summary>
    /// Once the Extensions node is removed, iqt no longer finds any field in this document. Nothing
    /// happens if jjc finds no such node.
    /// </summary>
    internal static unsafe void iqu(CConexaoNFSe* c, XmlDocument xmlDoc)
    {
        XmlNode node = jjc((CConexaoNFSeBase*)c, "Extensions", xmlDoc, 0, "");
        if (node != null)
        {
            node.ParentNode.RemoveChild(node);
        }
    }

    /// <summary>
    /// Throws when nfo on the settings returns 2, the same value that makes Tinus switch its
    /// prefix.
    /// </summary>
    internal static unsafe void iqv(CConexaoNFSe* c)
    {
        if ((nfo((CWKDadosDF_MestreNFSe*)((nint)c + 1392)) == 2 ? 1 : 0) != 0)
        {
            throw new CNFSAUTOException("Não existe ambiente de homologação para esta prefeitura.");
        }
    }

    internal static unsafe int iqy(CConexaoNFSe* c, string sArquivo, tagREG_STATUS_NFSE_NFPS* RegNFSeStatus)
    {
        return 0;
    }

    private static readonly System.Collections.Generic.Dictionary<string, XmlSerializer> xsPorRaiz = new System.Collections.Generic.Dictionary<string, XmlSerializer>();

    /// <summary>
    /// Serializes through a temporary file that is deleted afterwards; the root element takes
    /// sElementName and the connection's namespace. One serializer is kept per type, root name
    /// and namespace, because one built with a root override is never reused by the framework.
    /// </summary>
    internal static unsafe string SerializarComRaiz(CConexaoNFSe* c, object obj, Type type, string sElementName)
    {
        XmlRootAttribute xmlRootAttribute = new XmlRootAttribute(sElementName);
        xmlRootAttribute.Namespace = ijj((CConexaoNFSeBase*)c);
        string toReturn2 = iqj(c, ".xml");
        // The key joins type, root name and namespace with "|", so the same type under a different
        // root gets its own serializer.
        string sChave = type.AssemblyQualifiedName + "|" + sElementName + "|" + xmlRootAttribute.Namespace;
        XmlSerializer xmlSerializer;
        lock (xsPorRaiz)
        {
            if (!xsPorRaiz.TryGetValue(sChave, out xmlSerializer))
            {
                xmlSerializer = new XmlSerializer(type, xmlRootAttribute);
                xsPorRaiz.Add(sChave, xmlSerializer);
            }
        }
        // Writes with StreamWriter's default UTF-8 and reads the file back whole. The temporary
        // file is deleted only on success, so an exception leaves it on disk.
        TextWriter tw = new StreamWriter(toReturn2, false);
        xmlSerializer.Serialize(tw, obj);
        tw.Close();
        StreamReader ts = new StreamReader(toReturn2);
        string toReturn3 = ts.ReadToEnd();
        ts.Close();
        File.Delete(toReturn2);
        return toReturn3;
    }
}
