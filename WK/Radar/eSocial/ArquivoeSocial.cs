namespace WK.Radar.eSocial
{
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>An event file as read: the XML content under its root element.</summary>
    public class ArquivoeSocial
    {
        [XmlAnyElement]
        public XmlElement[] Conteudo { get; set; }
    }
}
