// Stands in for the SOC web services (SOAP 1.1 on 127.0.0.1): DownloadArquivosWs.downloadArquivosEsocial answers
// "SOC-100" with a zip of the event XMLs held for the type asked (else an error code and detail), and
// ESocialWs.incluirRespostaEsocial keeps each receipt posted for an event it holds. Every request must carry a
// WS-Security UsernameToken whose password digest matches the stand-in's user and password.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SOC
{
    public class ServidorSOC : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Servico = "http://services.soc.age.com/";
        private static readonly XNamespace Wsse = CabecalhoSegurancaBehavior.Wsse;
        private static readonly XNamespace Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        private readonly HttpListener listener = new HttpListener();
        private readonly string usuario;
        private readonly string senha;

        public ServidorSOC(int porta, string usuario, string senha)
        {
            this.usuario = usuario;
            this.senha = senha;
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            new Thread(Atende) { IsBackground = true }.Start();
        }

        /// <summary>The event files held, by event type ("S2220") and file name.</summary>
        public Dictionary<string, Dictionary<string, string>> Eventos { get; } = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>The arguments (arg0) of every request authenticated, in order.</summary>
        public List<XElement> Pedidos { get; } = new List<XElement>();

        /// <summary>The receipts posted (the incluirRespostaEsocial arguments), in order.</summary>
        public List<XElement> Recibos { get; } = new List<XElement>();

        public void Adiciona(string tipo, string nome, string xml)
        {
            if (!Eventos.ContainsKey(tipo))
                Eventos[tipo] = new Dictionary<string, string>();
            Eventos[tipo][nome] = xml;
        }

        public void Dispose() => listener.Close();

        private void Atende()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;
                try { contexto = listener.GetContext(); }
                catch (Exception) { return; }
                try { Responde(contexto); }
                catch (Exception ex) { Console.Error.WriteLine(ex); }
                finally { contexto.Response.Close(); }
            }
        }

        private void Responde(HttpListenerContext contexto)
        {
            var envelope = XDocument.Load(contexto.Request.InputStream).Root;
            var operacao = envelope.Element(Soap + "Body").Elements().First();
            var arg0 = operacao.Elements().First(e => e.Name.LocalName == "arg0");
            XElement resultado;
            if (!Autentica(envelope.Element(Soap + "Header")))
            {
                contexto.Response.StatusCode = 500;
                resultado = new XElement(Soap + "Fault", new XAttribute(XNamespace.Xmlns + "wsse", Wsse), new XElement("faultcode", "wsse:FailedAuthentication"),
                    new XElement("faultstring", "The security token could not be authenticated or authorized"));
            }
            else
            {
                Pedidos.Add(arg0);
                resultado = Resposta(operacao, arg0, operacao.Name.LocalName == "downloadArquivosEsocial"
                    ? Download((string) arg0.Element("tipoEvento")) : IncluiResposta(arg0));
            }
            var resposta = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "S", Soap), new XElement(Soap + "Body", resultado));
            byte[] bytes = Encoding.UTF8.GetBytes(resposta.ToString(SaveOptions.DisableFormatting));
            contexto.Response.ContentType = "text/xml; charset=utf-8";
            // Each answer closes its connection: a kept-alive one that Mono's listener drops meanwhile left the client waiting out its timeout.
            contexto.Response.KeepAlive = false;
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private bool Autentica(XElement cabecalho)
        {
            var token = cabecalho?.Element(Wsse + "Security")?.Element(Wsse + "UsernameToken");
            if (token == null || (string) token.Element(Wsse + "Username") != usuario)
                return false;
            // The Password's Type attribute is never read, so every token is checked as a digest
            // of nonce, Created and password, and a PasswordText token fails here. The username
            // token profile allows either type. A missing Nonce counts as empty.
            byte[] nonce = Convert.FromBase64String((string) token.Element(Wsse + "Nonce") ?? string.Empty);
            byte[] texto = Encoding.UTF8.GetBytes((string) token.Element(Wsu + "Created") + senha);
            using (var sha = SHA1.Create())
                return Convert.ToBase64String(sha.ComputeHash(nonce.Concat(texto).ToArray())) == (string) token.Element(Wsse + "Password");
        }

        // The result element takes the namespace that the request's argument came in (Mono's WCF qualifies both).
        private static XElement Resposta(XElement operacao, XElement arg0, params object[] conteudo) =>
            new XElement(Servico + (operacao.Name.LocalName + "Response"), new XAttribute(XNamespace.Xmlns + "ns2", Servico), new XElement(arg0.Name.Namespace + "return", conteudo));

        private static XElement Informacao(string codigo, string mensagem, string codigoDetalhe = null, string detalhe = null) =>
            new XElement("informacaoGeral", new XElement("codigoMensagem", codigo), new XElement("mensagem", mensagem),
                codigoDetalhe == null ? null : new XElement("mensagemOperacaoDetalheList", new XElement("codigo", codigoDetalhe), new XElement("mensagem", detalhe)));

        private object[] Download(string tipo)
        {
            Dictionary<string, string> arquivos;
            if (tipo == null || !Eventos.TryGetValue(tipo, out arquivos) || arquivos.Count == 0)
                return new object[] { Informacao("SOC-300", "Nenhum arquivo encontrado.", "SOC-301", "Não há eventos " + tipo + " para download.") };
            using (var memoria = new MemoryStream())
            {
                using (var zip = new ZipArchive(memoria, ZipArchiveMode.Create))
                    foreach (var arquivo in arquivos)
                        using (var escrita = new StreamWriter(zip.CreateEntry(arquivo.Key).Open(), new UTF8Encoding(false)))
                            escrita.Write(arquivo.Value);
                return new object[] { Informacao("SOC-100", "Download efetuado com sucesso."), new XElement("bytesArquivo", Convert.ToBase64String(memoria.ToArray())) };
            }
        }

        private object[] IncluiResposta(XElement arg0)
        {
            string id = (string) arg0.Element("idArquivo");
            bool existe = Eventos.Values.SelectMany(a => a.Values).Any(xml => (string) XDocument.Parse(xml).Root.Elements().First().Attribute("Id") == id);
            if (!existe)
                return new object[] { Informacao("SOC-200", "Resposta não incluída.", "SOC-201", "Arquivo " + id + " não encontrado.") };
            Recibos.Add(arg0);
            return new object[] { Informacao("SOC-100", "Resposta incluída com sucesso.") };
        }
    }
}
