// Stands in for the remote-access "CR" web service (WcfServiceCR, SOAP 1.1 over basicHttp): answers a
// GET or HEAD on its address and on "/" with 200, and the actions ValidaLogin and GetDadosWSRadar
// from a user file (user;password;active;available;URL;user name;password;database;client URL).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace CRService
{
    public class ServidorCR : IDisposable
    {
        public const string Caminho = "/CR-WCF/CRService.svc";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tempuri = "http://tempuri.org/";
        private static readonly XNamespace Contrato = "http://schemas.datacontract.org/2004/07/WcfServiceCR";
        private readonly HttpListener listener = new HttpListener();
        private readonly string arquivoUsuarios;

        public ServidorCR(int porta, string arquivoUsuarios)
        {
            this.arquivoUsuarios = arquivoUsuarios;
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            new Thread(Atende) { IsBackground = true }.Start();
        }

        public string Endereco => listener.Prefixes.First().TrimEnd('/') + Caminho;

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
            var pedido = contexto.Request;
            var resposta = contexto.Response;
            string caminho = pedido.Url.AbsolutePath;
            if (pedido.HttpMethod != "POST")
            {
                resposta.StatusCode = caminho == Caminho || caminho == "/" ? 200 : 404;
                if (pedido.HttpMethod == "GET")
                    Escreve(resposta, "text/html", "<html><body>CR</body></html>");
                return;
            }
            var corpo = XDocument.Load(pedido.InputStream).Root.Element(Soap + "Body").Elements().First();
            string acao = (pedido.Headers["SOAPAction"] ?? "").Trim('"');
            string operacao = acao.Substring(acao.LastIndexOf('/') + 1);
            string usuario = (string) corpo.Element(Tempuri + "username");
            var dados = LeUsuario(usuario);
            XElement resultado;
            if (operacao == "ValidaLogin")
            {
                bool valido = dados != null && Transforma(dados[1]) == (string) corpo.Element(Tempuri + "password");
                resultado = Resultado(operacao,
                    Membro("LoginDisponivel", valido && bool.Parse(dados[3])),
                    Membro("LoginValido", valido),
                    Membro("UsuarioIsAtivo", valido && bool.Parse(dados[2])));
            }
            else if (operacao == "GetDadosWSRadar")
            {
                resultado = dados == null ? Resultado(operacao) : Resultado(operacao,
                    Membro("BaseDadosRadar", dados[7]), Membro("PasswordRadar", dados[6]),
                    Membro("UrlClienteRW", dados[8]), Membro("UrlWSRadar", dados[4]), Membro("UsernameRadar", dados[5]));
            }
            else
            {
                resposta.StatusCode = 500;
                resultado = new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", "Ação não atendida: " + acao));
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", resultado));
            Escreve(resposta, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
        }

        private static XElement Resultado(string operacao, params object[] membros) =>
            new XElement(Tempuri + (operacao + "Response"),
                new XElement(Tempuri + (operacao + "Result"), new XAttribute(XNamespace.Xmlns + "a", Contrato), membros));

        private static XElement Membro(string nome, object valor) =>
            new XElement(Contrato + nome, valor is bool b ? (b ? "true" : "false") : valor);

        private string[] LeUsuario(string usuario) =>
            File.ReadAllLines(arquivoUsuarios).Where(l => !l.StartsWith("#")).Select(l => l.Split(';'))
                .FirstOrDefault(c => c.Length >= 9 && c[0] == usuario);

        // The password as the client sends it: Base64 of SHA-512 over "PWD_CR_WK_" + password, each byte XOR 0xAD.
        private static string Transforma(string senha)
        {
            using (var sha = SHA512.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes("PWD_CR_WK_" + senha)).Select(b => (byte) (b ^ 0xAD)).ToArray());
        }

        private static void Escreve(HttpListenerResponse resposta, string tipo, string texto)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(texto);
            resposta.ContentType = tipo;
            resposta.ContentLength64 = bytes.Length;
            resposta.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
