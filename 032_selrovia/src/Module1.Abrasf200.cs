/*
 * Supplies the CConexaoAbrasf200 steps of batch handling. It sets xmlns from hdx on the consult,
 * batch-send and cancel root elements, and writes RPS XML wrapped in LoteInfo/ListaRps to a file
 * named by iqj. It also turns an RPS file into a CONTROL file holding empty status flags and the
 * whole RPS document, and pulls a 14-character CNPJ out of a message.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

internal partial class Module1
{
    internal static unsafe void iso(CConexaoAbrasf200* c, XmlElement eConsulta, int iEnum)
    {
        if (eConsulta != null)
        {
            eConsulta.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    internal static unsafe void isq(CConexaoAbrasf200* c, XmlElement eEnvioLote)
    {
        if (eEnvioLote != null)
        {
            eEnvioLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    internal static unsafe string iss(CConexaoAbrasf200* c, string sXmlRPS)
    {
        // sXmlRPS goes in as raw text with no escaping, so it must already be XML.
        string sMensagemEnviar = string.Format("<LoteInfo><ListaRps>{0}</ListaRps></LoteInfo>", sXmlRPS);
        string iscPath = iqj((CConexaoNFSe*)c, ".xml");
        File.WriteAllText(iscPath, sMensagemEnviar);
        return iscPath;
    }

    /// <summary>
    /// Same as irs but uses nan to find ListaRps; the same rules about the existing control file
    /// and the order of deletion apply.
    /// </summary>
    internal static unsafe int ist(CConexaoAbrasf200* c, string sArquivo)
    {
        // Opening and closing first makes a missing or in-use file fail before any control file is
        // touched.
        FileStream fs = File.Open(sArquivo, FileMode.Open);
        fs.Close();
        string xmlMessagePath = sArquivo;
        // Every "RPS" in the path is replaced, e.g. RPS_15.xml becomes CONTROL_15.xml; a path
        // without RPS maps to itself and is refused.
        string controlFilenamePath = sArquivo.Replace("RPS", "CONTROL");
        if (controlFilenamePath == sArquivo)
        {
            throw new ArgumentException("O nome do arquivo não contém \"RPS\".", nameof(sArquivo));
        }
        // An existing control file means the RPS was taken in before, so only the RPS file is
        // deleted and the control file is left as is.
        if (File.Exists(controlFilenamePath))
        {
            File.Delete(sArquivo);
            return 0;
        }

        XmlDocument xmlDocumentXmlRPS = new XmlDocument();
        try
        {
            // Parsing before writing means malformed XML leaves no control file and keeps the RPS
            // file.
            xmlDocumentXmlRPS.Load(sArquivo);
        }
        catch (Exception ex)
        {
            throw new CNFSAUTOException($"Arquivo Xml não é bem-formado ou há algum problema desconhcido.\n{ex.Message}", -2147216614);
        }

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

        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(controlFilenamePath);
        // If nan finds no ListaRps, the RPS is not imported, yet the control file is still saved
        // and the RPS file deleted.
        XmlNode node = nan("ListaRps", xmlDocument, 0, "");
        if (node != null)
        {
            node.AppendChild(xmlDocument.ImportNode(xmlDocumentXmlRPS.DocumentElement, true));
        }
        xmlDocument.Save(controlFilenamePath);
        File.Delete(xmlMessagePath);
        return 0;
    }

    internal static unsafe void itb(CConexaoAbrasf200* c, XmlElement eCancelaLote)
    {
        if (eCancelaLote != null)
        {
            eCancelaLote.SetAttribute("xmlns", hdx((CConexaoNFSeBase*)c));
        }
    }

    internal static unsafe string ite(CConexaoAbrasf200* c, string sMensagemXML)
    {
        string cnpjprestador = null;
        // Takes the 14 characters right after the first <Cnpj>; Substring throws if fewer remain.
        int startIndex = sMensagemXML.IndexOf("<Cnpj>");
        if (startIndex >= 0)
        {
            cnpjprestador = sMensagemXML.Substring(startIndex + 6, 14);
        }
        // Unlike the Abrasf version, tc:Cnpj is not checked here.
        int iPos2 = sMensagemXML.IndexOf("<tipos:Cnpj>");
        // A <tipos:Cnpj> match overrides the <Cnpj> one; with neither tag the result is null.
        if (iPos2 >= 0)
        {
            cnpjprestador = sMensagemXML.Substring(iPos2 + 12, 14);
        }
        return cnpjprestador;
    }
}
