// Stand-in for eSocial's batch web services (the government's envioLoteEventos and
// consultaLoteEventos): a plain HTTP server on 127.0.0.1 that keeps each batch it is sent, answers
// with a protocol, and answers a query by protocol with the batch processed and a receipt per event.
namespace eSocial
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;

    public class ServidoreSocial : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, XDocument> lotes = new Dictionary<string, XDocument>();
        private int sequencia;

        /// <summary>The batches received, by protocol, and the queries answered.</summary>
        public IDictionary<string, XDocument> Lotes => lotes;

        public int Consultas { get; private set; }

        public ServidoreSocial(int porta)
        {
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", porta));
            listener.Start();
            new Thread(Atende) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            int porta = args.Length > 0 ? int.Parse(args[0]) : 8780;
            using (new ServidoreSocial(porta))
            {
                Console.WriteLine("eSocial stand-in on http://127.0.0.1:{0}/ (envio, consulta); Ctrl-C stops it", porta);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void Atende()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;
                try { contexto = listener.GetContext(); }
                catch (Exception) { return; }
                string corpo;
                using (var leitor = new StreamReader(contexto.Request.InputStream, Encoding.UTF8))
                    corpo = leitor.ReadToEnd();
                XDocument resposta;
                lock (lotes)
                    resposta = contexto.Request.Url.AbsolutePath.EndsWith("/envio") ? Recebe(XDocument.Parse(corpo)) : Consulta(XDocument.Parse(corpo));
                Console.WriteLine("{0} {1}", contexto.Request.Url.AbsolutePath, resposta.Descendants("descResposta").First().Value);
                var bytes = Encoding.UTF8.GetBytes(resposta.ToString());
                contexto.Response.ContentType = "text/xml; charset=utf-8";
                contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
                contexto.Response.Close();
            }
        }

        private XDocument Recebe(XDocument lote)
        {
            string protocolo = string.Format("1.2.{0:yyyyMM}.{1:D7}", DateTime.Now, ++sequencia);
            lotes[protocolo] = lote;
            return Retorno("retornoEnvioLoteEventos", "201", "Lote Recebido com Sucesso", new XElement("dadosRecepcaoLote", new XElement("protocoloEnvio", protocolo)));
        }

        private XDocument Consulta(XDocument consulta)
        {
            Consultas++;
            XDocument lote;
            if (!lotes.TryGetValue((string) consulta.Descendants("protocoloEnvio").FirstOrDefault() ?? string.Empty, out lote))
                return Retorno("retornoProcessamentoLoteEventos", "501", "Protocolo não encontrado");
            int recibo = 0;
            // Every held batch is answered as processed on its first query, with a receipt for
            // each evento and no event checked. The real service can first report a batch as
            // awaiting processing and returns occurrences for rejected events.
            return Retorno("retornoProcessamentoLoteEventos", "201", "Lote processado com sucesso",
                new XElement("retornoEventos", lote.Descendants("evento").Select(e => new XElement("evento", new XAttribute("Id", (string) e.Attribute("Id") ?? string.Empty),
                    new XElement("recibo", new XElement("nrRecibo", string.Format("1.1.{0:D19}", ++recibo + sequencia * 1000L)))))));
        }

        private static XDocument Retorno(string nome, string codigo, string descricao, params object[] conteudo) =>
            new XDocument(new XElement("eSocial", new XElement(nome, new XElement("status", new XElement("cdResposta", codigo), new XElement("descResposta", descricao)), conteudo)));

        public void Dispose()
        {
            listener.Close();
        }
    }
}
