namespace WK.Xml
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    public static class XMLHelper
    {
        /// <summary>The object of the type read from the XML text (given plain or in Base64), whatever its root element.</summary>
        public static object GetObjectFromXmlBase64(Type tipo, string xml)
        {
            var documento = new XmlDocument();
            documento.LoadXml(xml.TrimStart().StartsWith("<") ? xml : System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(xml)));
            var raiz = new XmlRootAttribute(documento.DocumentElement.LocalName) { Namespace = documento.DocumentElement.NamespaceURI };
            using (var leitor = new XmlNodeReader(documento))
                return new XmlSerializer(tipo, raiz).Deserialize(leitor);
        }
    }
}
