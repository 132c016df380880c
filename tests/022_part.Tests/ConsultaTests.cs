/*
 * Runs the generated NFe status-query web service proxy against a local server loaded from a
 * temporary notes file. Each case sends a `consSitNFe` element holding one access key and reads
 * `cStat`, `tpAmb` and the optional protocol number from the single returned node array. The
 * server is given a free loopback port and the file path, and is disposed before the file is
 * deleted.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using SefazNFe;
using Xunit;

namespace part.Tests
{
    public class ConsultaTests
    {
        /// <summary>
        /// Namespace URI for every element created and looked up in the request and response.
        /// </summary>
        const string NFe = "http://www.portalfiscal.inf.br/nfe";

        // As the example asks: a consSitNFe through the proxy, against the stand-in.
        [Theory]
        [InlineData("31240112345678000199550010000001231123456780", "100", "131240000000123")]
        [InlineData("31240112345678000199550010000001251123456709", "217", null)]
        [InlineData("31240112345678000199550010000001231123456781", "236", null)]
        [InlineData("3124011234567800019955001000000123112345678", "215", null)]
        public void ConsultaDevolveSituacaoDaChave(string chave, string cStat, string nProt)
        {
            string notas = Path.GetTempFileName();
            // One record: a key, a protocol number and a timestamp, separated by semicolons and
            // ending in a newline.
            File.WriteAllText(notas, "31240112345678000199550010000001231123456780;131240000000123;2024-01-15T10:20:30-03:00\n");
            // Binding to port 0 lets the OS pick a free loopback port; the listener is stopped
            // right away so the server can bind the same number.
            var porta = new TcpListener(IPAddress.Loopback, 0);
            porta.Start();
            int numero = ((IPEndPoint) porta.LocalEndpoint).Port;
            porta.Stop();
            using (var servidor = new ServidorConsultaProtocolo(numero, notas))
            {
                var doc = new XmlDocument();
                XmlElement cons = doc.CreateElement("consSitNFe", NFe);
                cons.SetAttribute("versao", "4.00");
                cons.AppendChild(doc.CreateElement("tpAmb", NFe)).InnerText = "2";
                cons.AppendChild(doc.CreateElement("xServ", NFe)).InnerText = "CONSULTAR";
                cons.AppendChild(doc.CreateElement("chNFe", NFe)).InnerText = chave;

                // The proxy `Url` is pointed at the local server, and the request body is passed
                // as the message's `Any` nodes.
                object[] ret = new NFeConsultaProtocolo4 { Url = servidor.Url }.nfeConsultaNF(new nfeDadosMsg { Any = new XmlNode[] { cons } });

                // The reply must be a single item, and that item is itself an array of XML nodes,
                // one for each child element of the result.
                var item = Assert.IsType<XmlNode[]>(Assert.Single(ret));
                Assert.Equal(cStat, item.Single(n => n.LocalName == "cStat").InnerText);
                Assert.Equal("2", item.Single(n => n.LocalName == "tpAmb").InnerText);
                // `protNFe` is present only when the key is found; otherwise `SingleOrDefault`
                // gives null, `?.` stops there, and the expected `nProt` is null.
                Assert.Equal(nProt, item.SingleOrDefault(n => n.LocalName == "protNFe")?["infProt", NFe]["nProt", NFe].InnerText);
            }
            File.Delete(notas);
        }
    }
}
