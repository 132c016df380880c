namespace WK.Radar.Folha.eSocial
{
    using System.Xml;
    using WK.Radar.eSocial;

    /// <summary>Reads an eSocial file's event type and layout version from its XML.</summary>
    public static class RegistrosHelper
    {
        private static XmlElement GetEvento(string xml)
        {
            var documento = new XmlDocument();
            documento.LoadXml(xml);
            return documento.DocumentElement?.FirstChild as XmlElement;
        }

        /// <summary>The type by the event element under the root (evtMonit is S-2220, ...); None when it is none of them.</summary>
        public static TipoRegistroeSocial GetTipoEvento(string xml)
        {
            switch (GetEvento(xml)?.LocalName)
            {
                case "evtCAT": return TipoRegistroeSocial.S2210;
                case "evtMonit": return TipoRegistroeSocial.S2220;
                case "evtAfastTemp": return TipoRegistroeSocial.S2230;
                case "evtExpRisco": return TipoRegistroeSocial.S2240;
                case "evtExclusao": return TipoRegistroeSocial.S3000;
                default: return TipoRegistroeSocial.None;
            }
        }

        /// <summary>The layout version that ends the root's namespace (".../evtMonit/v_S_01_02_00" is "S_01_02_00").</summary>
        public static string GetVersaoLeiaute(string xml)
        {
            var documento = new XmlDocument();
            documento.LoadXml(xml);
            string ns = documento.DocumentElement.NamespaceURI;
            int i = ns.LastIndexOf("/v_");
            return i < 0 ? string.Empty : ns.Substring(i + 3);
        }
    }
}
