namespace WK.Radar.Folha.eSocial
{
    using System.Text;
    using System.Xml;
    using WK.Radar.eSocial;

    public static class RegistroS3000Helper
    {
        /// <summary>The receipt of the event that an S-3000 excludes (infoExclusao/nrRecEvt), read from the
        /// XML given or else from the event's imported XML.</summary>
        public static string GetReciboEvento(string xml, TipoIdentificacaoAmbiente ambiente, EventoeSocial evento, string padrao)
        {
            var documento = new XmlDocument();
            documento.LoadXml(string.IsNullOrEmpty(xml) ? Encoding.GetEncoding("Windows-1252").GetString(evento.XmlImportacao) : xml);
            var recibo = documento.GetElementsByTagName("nrRecEvt");
            return recibo.Count > 0 ? recibo[0].InnerText : padrao;
        }
    }
}
