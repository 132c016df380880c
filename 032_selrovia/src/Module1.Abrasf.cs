/*
 * Provides ABRASF request helpers that set xmlns on request elements, pull a CNPJ out of raw text,
 * copy error nodes into a list and classify error codes. It also does file work: irr writes RPS
 * fragments into a LoteInfo file and returns its path. irs turns a file whose path contains RPS
 * into a CONTROL file that holds empty status flags and the imported RPS document, then deletes
 * the RPS file. Most methods take the connection pointer and cast it to a base type before calling
 * shared helpers such as hdx, jjc and ngf.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

internal partial class Module1
{
    internal static unsafe void irh(CConexaoAbrasf* c, XmlElement eCabec)
    {
    }

    internal static unsafe void iri(CConexaoAbrasf* c, XmlElement eLote, string sNumLote)
    {
    }

    /// <summary>
    /// A null element is ignored; otherwise the xmlns attribute takes the value hdx returns for
    /// this connection.
    /// </summary>
    internal static unsafe void irn(CConexaoAbrasf* c, XmlElement eConsulta, int iEnum)
    {
        if (eConsulta != null)
        {
            eConsulta.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    internal static unsafe void irp(CConexaoAbrasf* c, XmlElement eEnvioLote)
    {
        if (eEnvioLote != null)
        {
            eEnvioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// The RPS text is inserted as is, not escaped, so it must already be well-formed XML
    /// fragments. The result is written to a path from iqj ending in .xml, and the caller gets that
    /// path rather than the text.
    /// </summary>
    internal static unsafe string irr(CConexaoAbrasf* c, string sXmlRPS)
    {
        string sMensagemEnviar = string.Format("<LoteInfo><ListaRps>{0}</ListaRps></LoteInfo>", sXmlRPS);
        string iscPath = iqj((CConexaoNFSe*)c, ".xml");
        File.WriteAllText(iscPath, sMensagemEnviar);
        return iscPath;
    }

    internal static unsafe int irs(CConexaoAbrasf* c, string sArquivo)
    {
        // Opening and closing at once makes a missing or locked file fail here, before any other
        // step.
        FileStream fs = File.Open(sArquivo, FileMode.Open);
        fs.Close();
        string xmrps = sArquivo;
        // Every "RPS" in the path is replaced by "CONTROL", so RPS_15.xml becomes CONTROL_15.xml.
        // A path with no RPS maps to itself and is rejected.
        string controlFilenamePath = sArquivo.Replace("RPS", "CONTROL");
        if (controlFilenamePath == sArquivo)
        {
            throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
        }
        // If a control file already exists, the RPS file is deleted without being merged, and the
        // method still returns 0.
        if (File.Exists(controlFilenamePath))
        {
            File.Delete(sArquivo);
            return 0;
        }

        XmlDocument xmlDocumentXmlRPS = new XmlDocument();
        // A load failure is rethrown as CNFSAUTOException with the parser message, before any
        // control file is written.
        try
        {
            xmlDocumentXmlRPS.Load(sArquivo);
        }
        catch (Exception ex)
        {
            throw new CNFSAUTOException($"Arquivo Xml não é bem-formado ou há algum problema desconhcido.\n{ex.Message}", -2147216614);
        }

        // The skeleton has five empty status elements followed by Lote/ListaRps, which receives
        // the RPS document below.
        XmlTextWriter textWriter = new XmlTextWriter(controlFilenamePath, Encoding.UTF8);
        textWriter.Formatting = Formatting.Indented;
        textWriter.WriteStartElement("LoteInfo");
        textWriter.WriteStartElement("ConseguiuEnviarLote");
        textWriter.WriteEndElement();
        textWriter.WriteStartElement("ConseguiuConsultarNFSe");
        textWriter.WriteEndElement();
        textWriter.WriteStartElement("GravouStatusFT");
        textWriter.WriteEndElement();
        textWriter.WriteStartElement("GravouProtocolo");
        textWriter.WriteEndElement();
        textWriter.WriteStartElement("TentouEnviarEmail");
        textWriter.WriteEndElement();
        textWriter.WriteStartElement("Lote");
        textWriter.WriteStartElement("ListaRps");
        textWriter.WriteEndElement();
        textWriter.WriteEndElement();
        textWriter.WriteEndElement();
        textWriter.Flush();
        textWriter.Close();

        // The control file is reloaded so jjc can locate ListaRps. The whole RPS root is imported
        // under it and the file saved. The RPS file is deleted last, so an earlier exception
        // leaves it in place.
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(controlFilenamePath);
        XmlNode node = jjc((CConexaoNFSeBase*)c, "ListaRps", xmlDocument, 0, "");
        if (node != null)
        {
            node.AppendChild(xmlDocument.ImportNode(xmlDocumentXmlRPS.DocumentElement, true));
        }
        xmlDocument.Save(controlFilenamePath);
        File.Delete(xmrps);
        return 0;
    }

    /// <summary>
    /// Returns false for a childless node and stops at the first child irv rejects; elements added
    /// for earlier children stay in elemListaErros.
    /// </summary>
    internal static unsafe bool iru(CConexaoAbrasf* c, XmlElement elemListaErros, XmlNode nodeAux, XmlDocument docLote)
    {
        if (!nodeAux.HasChildNodes)
        {
            return false;
        }
        foreach (XmlNode node in nodeAux.ChildNodes)
        {
            if (!irv(c, elemListaErros, node, docLote))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Each child of nodeAux goes through nap against docLote, and the results go into one new
    /// ErroEnvioLote element appended to the list. A childless node adds nothing and returns false.
    /// </summary>
    internal static unsafe bool irv(CConexaoAbrasf* c, XmlElement elemListaErros, XmlNode nodeAux, XmlDocument docLote)
    {
        if (!nodeAux.HasChildNodes)
        {
            return false;
        }
        XmlElement erroEnvioLote = docLote.CreateElement("ErroEnvioLote");
        foreach (XmlNode node in nodeAux.ChildNodes)
        {
            erroEnvioLote.AppendChild(nap(node, docLote));
        }
        elemListaErros.AppendChild(erroEnvioLote);
        return true;
    }

    internal static unsafe void iry(CConexaoAbrasf* c, XmlElement eCancelaLote)
    {
        if (eCancelaLote != null)
        {
            eCancelaLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    /// <summary>
    /// Takes the 14 characters after an opening Cnpj tag by plain text search. The offsets are the
    /// tag lengths: "&lt;tc:Cnpj&gt;" is 9 characters, hence +9. The three forms are checked in
    /// turn and a later match overwrites an earlier one, so tc: wins over tipos:, which wins over
    /// the bare tag. Returns null when none is present; Substring throws if fewer than 14
    /// characters follow.
    /// </summary>
    internal static unsafe string isa(CConexaoAbrasf* c, string sMensagemXML)
    {
        string sCNPJ = null;
        int iPos = sMensagemXML.IndexOf("<Cnpj>");
        if (iPos >= 0)
        {
            sCNPJ = sMensagemXML.Substring(iPos + 6, 14);
        }

        int iPos2 = sMensagemXML.IndexOf("<tipos:Cnpj>");
        if (iPos2 >= 0)
        {
            sCNPJ = sMensagemXML.Substring(iPos2 + 12, 14);
        }

        int iPos3 = sMensagemXML.IndexOf("<tc:Cnpj>");
        if (iPos3 >= 0)
        {
            sCNPJ = sMensagemXML.Substring(iPos3 + 9, 14);
        }
        return sCNPJ;
    }

    /// <summary>
    /// Skips a fixed 64 characters from the start of "&lt;Cnpj xmlns", so the namespace declaration
    /// and closing bracket must span exactly that length. Returns null when the tag is absent.
    /// </summary>
    internal static unsafe string isb(CConexaoAbrasf* c, string sMensagemXml)
    {
        string sCNPJ = null;
        int iPos = sMensagemXml.IndexOf("<Cnpj xmlns");
        if (iPos >= 0)
        {
            sCNPJ = sMensagemXml.Substring(iPos + 64, 14);
        }
        return sCNPJ;
    }

    /// <summary>
    /// Returns 1 for 92, E92, 180, E180, I2 and E861. It also returns 1 for 99999, but only when
    /// ngf on the structure at offset 392 gives 3543402. Every other code, including null, returns
    /// 0.
    /// </summary>
    internal static unsafe int ise(CConexaoAbrasf* c, string sMsgErro)
    {
        if (sMsgErro != "92" && sMsgErro != "E92" && sMsgErro != "180" && sMsgErro != "E180" && sMsgErro != "I2" && sMsgErro != "E861")
        {
            if (sMsgErro != "99999" || ngf((CWKDadosDF_RaizNFSeLeOut*)((nint)c + 392)) != 3543402u)
            {
                return 0;
            }
        }
        return 1;
    }
}
