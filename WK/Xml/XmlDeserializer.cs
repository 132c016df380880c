namespace WK.Xml
{
    using System.Xml;

    /// <summary>Reads attributes and child elements of a node, with a default where they are missing.</summary>
    public static class XmlDeserializer
    {
        public static string GetSafeAttribute(XmlNode node, string nome) => node?.Attributes?[nome]?.Value ?? string.Empty;

        public static string GetSafeElement(XmlNode node, string nome, string padrao) => node?[nome]?.InnerText ?? padrao;

        /// <summary>The child element as a number; 0 when missing or not a number.</summary>
        public static ushort GetSafeUshortElement(XmlNode node, string nome)
        {
            ushort valor;
            return ushort.TryParse(GetSafeElement(node, nome, string.Empty).Trim(), out valor) ? valor : (ushort) 0;
        }
    }
}
