// Stand-in for the tax office's NF-e status web service (SEFAZ NFeConsultaProtocolo4, SOAP 1.2):
// a loopback HTTP listener that reads a consSitNFe and answers a retConsSitNFe worked out from the
// key and a small invoice file (one "chave;protocolo;dhRecbto" line per authorised invoice).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SefazNFe
{
    public class ServidorConsultaProtocolo : IDisposable
    {
        private static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        private static readonly XNamespace Wsdl = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4";
        private static readonly XNamespace NFe = "http://www.portalfiscal.inf.br/nfe";

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string[]> notas;

        public string Url { get; }

        public ServidorConsultaProtocolo(int porta, string arquivoNotas)
        {
            notas = File.ReadAllLines(arquivoNotas).Select(l => l.Trim().Split(';'))
                .Where(c => c.Length >= 3).ToDictionary(c => c[0], c => c);
            Url = "http://127.0.0.1:" + porta + "/nfe2/services/NFeConsultaProtocolo4";
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            new Thread(Atende) { IsBackground = true }.Start();
        }

        private void Atende()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                XElement ret;
                try { ret = Consulta(XDocument.Load(ctx.Request.InputStream).Descendants(NFe + "consSitNFe").FirstOrDefault()); }
                catch (Exception) { ret = Consulta(null); }
                var envelope = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Wsdl + "nfeResultMsg", ret)));
                byte[] corpo = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
                ctx.Response.ContentType = "application/soap+xml; charset=utf-8";
                ctx.Response.ContentLength64 = corpo.Length;
                ctx.Response.OutputStream.Write(corpo, 0, corpo.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>The retConsSitNFe for a consSitNFe (null when the request could not be read).</summary>
        public XElement Consulta(XElement cons)
        {
            // Any tpAmb is echoed back, and a missing one becomes "1". The real service instead
            // refuses a request whose environment differs from its own.
            string tpAmb = (string) cons?.Element(NFe + "tpAmb") ?? "1";
            string chave = (string) cons?.Element(NFe + "chNFe") ?? "";
            string agora = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
            string[] nota = null;
            string cStat, xMotivo;
            if (cons == null || (string) cons.Element(NFe + "xServ") != "CONSULTAR" || chave.Length != 44 || !chave.All(char.IsDigit))
            { cStat = "215"; xMotivo = "Rejeição: Falha no schema XML"; }
            else if (DigitoVerificador(chave.Substring(0, 43)) != chave[43] - '0')
            { cStat = "236"; xMotivo = "Rejeição: Chave de Acesso com dígito verificador inválido"; }
            else if (notas.TryGetValue(chave, out nota))
            { cStat = "100"; xMotivo = "Autorizado o uso da NF-e"; }
            else
            { cStat = "217"; xMotivo = "Rejeição: NF-e não consta na base de dados da SEFAZ"; }

            var ret = new XElement(NFe + "retConsSitNFe", new XAttribute("versao", "4.00"),
                new XElement(NFe + "tpAmb", tpAmb), new XElement(NFe + "verAplic", "SefazNFe"),
                new XElement(NFe + "cStat", cStat), new XElement(NFe + "xMotivo", xMotivo),
                new XElement(NFe + "cUF", chave.Length == 44 ? chave.Substring(0, 2) : "31"),
                new XElement(NFe + "dhRecbto", agora));
            if (chave.Length == 44 && cStat != "215")
                ret.Add(new XElement(NFe + "chNFe", chave));
            if (nota != null)
                ret.Add(new XElement(NFe + "protNFe", new XAttribute("versao", "4.00"),
                    new XElement(NFe + "infProt",
                        new XElement(NFe + "tpAmb", tpAmb), new XElement(NFe + "verAplic", "SefazNFe"),
                        new XElement(NFe + "chNFe", chave), new XElement(NFe + "dhRecbto", nota[2]),
                        new XElement(NFe + "nProt", nota[1]), new XElement(NFe + "cStat", "100"),
                        new XElement(NFe + "xMotivo", xMotivo))));
            return ret;
        }

        /// <summary>Modulo 11 check digit of the first 43 digits of an access key (weights 2 to 9 from the right).</summary>
        public static int DigitoVerificador(string chave43)
        {
            int soma = 0, peso = 2;
            for (int i = chave43.Length - 1; i >= 0; i--)
            {
                soma += (chave43[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
