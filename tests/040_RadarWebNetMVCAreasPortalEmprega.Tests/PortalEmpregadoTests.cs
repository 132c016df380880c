/*
 * Starts the portal site in its own mono xsp4 process over the test's database and drives it over
 * HTTP as a browser would. The tests check status codes, redirect targets, page text, a PDF and
 * mail written to disk. Site owns the process, a private temp folder used as its working
 * directory, and an HttpClient whose cookie container keeps the session between calls. Each test
 * opens an Ambiente, makes any database change the case needs, and only then starts the Site, so
 * the server reads the changed data. Disposing the Site stops the server and removes the folder.
 */
namespace PortalEmpregado.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Threading;
    using WK.Testes;
    using Ambiente = WK.Testes.Ambiente;
    using WK.Dados;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;
    using RadarWebNetMVC.Areas.PortalEmpregado.Models;
    using PdfSharp.Pdf;
    using PdfSharp.Pdf.IO;
    using Xunit;

    /// <summary>The site served as ./run serves it, over the test's database, asked as a browser asks.</summary>
    public sealed class Site : IDisposable
    {
        private readonly Process servidor;
        private readonly HttpClient cliente;

        public Site(Ambiente ambiente)
        {
            // Each Site gets a fresh folder named with a GUID, so repeated or parallel runs never
            // share event logs or mail files. Dispose deletes the folder.
            Pasta = Path.Combine(Path.GetTempPath(), "wk-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pasta);
            var raiz = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until a parent folder holds the site's project. If
            // none does, GetDirectoryName returns null at the root and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(raiz, "040_RadarWebNetMVCAreasPortalEmprega")))
                raiz = Path.GetDirectoryName(raiz);
            var site = Path.Combine(raiz, "040_RadarWebNetMVCAreasPortalEmprega", "bin", "Debug");
            // Binding to port 0 lets the system pick a free loopback port. The listener is then
            // stopped so the server process can bind that port.
            var ouvinte = new TcpListener(IPAddress.Loopback, 0);
            ouvinte.Start();
            int porta = ((IPEndPoint)ouvinte.LocalEndpoint).Port;
            ouvinte.Stop();
            var inicio = new ProcessStartInfo("mono", string.Format("\"{0}\" --address 127.0.0.1 --port {1} --root \"{2}\" --nonstop", Path.Combine(site, "bin", "xsp4.exe"), porta, site))
            {
                WorkingDirectory = Pasta,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // The server uses the same database file that the test writes through Repositorio. The
            // path is made absolute because the server's working directory is Pasta. The server's
            // event log is also kept inside Pasta.
            inicio.EnvironmentVariables["WK_RADAR_DB"] = Path.GetFullPath(Repositorio.Arquivo);
            inicio.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + Path.Combine(Pasta, "eventlog");
            servidor = Process.Start(inicio);
            // Redirects are not followed, so tests can read 302 responses and their Location
            // header. BaseAddress ends with a slash, so relative paths such as "Login" resolve
            // under /PortalEmpregado/.
            cliente = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = Cookies }) { BaseAddress = new Uri("http://127.0.0.1:" + porta + "/PortalEmpregado/"), Timeout = TimeSpan.FromMinutes(2) };
            // Polls the login page until it answers 200. A connection failure surfaces from Result
            // as an AggregateException and is retried every 500 ms, up to 120 times, about one
            // minute. If the attempt at i = 120 fails, the filter no longer matches and the
            // exception ends construction.
            for (int i = 0; ; i++)
            {
                try
                {
                    if (cliente.GetAsync("Login").Result.StatusCode == HttpStatusCode.OK)
                        break;
                }
                catch (AggregateException) when (i < 120)
                {
                    Thread.Sleep(500);
                }
            }
        }

        public string Pasta { get; }

        public CookieContainer Cookies { get; } = new CookieContainer();

        public HttpResponseMessage Get(string url) => cliente.GetAsync(url).Result;

        public string Texto(string url) => Get(url).Content.ReadAsStringAsync().Result;

        /// <summary>
        /// Fields arrive as alternating names and values; for example, ("Codigo", "4001", "Senha",
        /// "1234") gives two pairs. An odd count reads past the end of the array and throws.
        /// </summary>
        public HttpResponseMessage Post(string url, params string[] campos)
        {
            var valores = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < campos.Length; i += 2)
                valores.Add(new KeyValuePair<string, string>(campos[i], campos[i + 1]));
            return cliente.PostAsync(url, new FormUrlEncodedContent(valores)).Result;
        }

        /// <summary>
        /// The login page is fetched first because a post without a session is sent back to the
        /// form, as the first test shows. The defaults sign in employee code 4001 of company 1.
        /// </summary>
        public HttpResponseMessage Entra(string codigo = "4001", string senha = "1234", bool cpf = false, bool contratado = false)
        {
            Get("Login");
            return Post("Login", "Empresa", "1", "Codigo", codigo, "Senha", senha, "CpfFuncionario", cpf.ToString(), "ContribuinteIndividual", contratado.ToString());
        }

        /// <summary>The files the site's process holds open, as Linux lists them.</summary>
        public string ArquivosAbertos()
        {
            // Each entry under /proc/<pid>/fd is a link to a file the process has open, so the
            // listing shows their paths. This works only on Linux.
            using (var ls = Process.Start(new ProcessStartInfo("ls", "-l /proc/" + servidor.Id + "/fd") { UseShellExecute = false, RedirectStandardOutput = true }))
                return ls.StandardOutput.ReadToEnd();
        }

        /// <summary>
        /// The client is disposed first. The server is killed if it is still running, and only then
        /// is the folder deleted, since the process runs inside it.
        /// </summary>
        public void Dispose()
        {
            cliente.Dispose();
            if (!servidor.HasExited)
                servidor.Kill();
            servidor.Dispose();
            Directory.Delete(Pasta, true);
        }
    }

    public class PortalEmpregadoTests
    {
        [Fact]
        public void Login_PorCodigoEntraELembraOFormulario_SenhaErradaRecusa()
        {
            using (var ambiente = new Ambiente())
            using (var site = new Site(ambiente))
            {
                // A wrong password returns the form with an error. The page is HTML-encoded, so it
                // is decoded before the accented text is matched.
                Assert.Contains("Código ou senha inválidos.", WebUtility.HtmlDecode(site.Entra(senha: "errada").Content.ReadAsStringAsync().Result));

                var resposta = site.Entra();
                // A successful login answers 302 Found to the portal root. The next page greets
                // the employee, and the login form remembers the company and code.
                Assert.Equal(HttpStatusCode.Found, resposta.StatusCode);
                Assert.Equal("/PortalEmpregado", resposta.Headers.Location.OriginalString);
                Assert.Contains("Bem-vindo, Eduardo Farias.", site.Texto("Home"));

                var formulario = site.Texto("Login");
                Assert.Contains("id=\"Empresa\" name=\"Empresa\" type=\"text\" value=\"1\"", formulario);
                Assert.Contains("value=\"4001\"", formulario);

                // With the session gone, the form's post goes back to the form, which then signs in.
                foreach (Cookie cookie in site.Cookies.GetCookies(new Uri("http://127.0.0.1/")))
                    cookie.Expired = true;
                resposta = site.Post("Login", "Empresa", "1", "Codigo", "4001", "Senha", "1234", "CpfFuncionario", "False", "ContribuinteIndividual", "False");
                Assert.Equal("/PortalEmpregado/Login", resposta.Headers.Location.OriginalString);
                // Entra signs in again because its GET opens a new session before it posts.
                Assert.Equal("/PortalEmpregado", site.Entra().Headers.Location.OriginalString);
            }
        }

        [Fact]
        public void Login_ContribuinteIndividualEEmpresaContratadaEntram_SenhaErradaRecusa()
        {
            using (var ambiente = new Ambiente())
            {
                // Passwords for both third parties are stored before the site starts, each as
                // "web" followed by its id.
                var biz = new TerceiroBiz(Repositorio.Le<Empresa>(0, 1));
                foreach (var id in new[] { 3301, 1402 })
                {
                    var terceiro = biz.Le(id);
                    ((Terceiro) terceiro).SetNewPassword("web" + id);
                    biz.Grava(ref terceiro);
                }
                using (var site = new Site(ambiente))
                {
                    Assert.Contains("Código ou senha inválidos.", WebUtility.HtmlDecode(site.Entra("3301", "errada", contratado: true).Content.ReadAsStringAsync().Result));
                    Assert.Equal(HttpStatusCode.Found, site.Entra("3301", "web3301", contratado: true).StatusCode);
                    Assert.Contains("Bem-vindo, Carlos Prestador.", site.Texto("Home"));
                    // The contracted company signs in with code "2" and the password set for
                    // record 1402, and is greeted by its company name.
                    Assert.Equal(HttpStatusCode.Found, site.Entra("2", "web1402", contratado: true).StatusCode);
                    Assert.Contains("Bem-vindo, Limpeza Demonstração Ltda.", WebUtility.HtmlDecode(site.Texto("Home")));
                }
            }
        }

        [Fact]
        public void Login_PorCpf_ListaSoOsRegistrosDaSenha()
        {
            using (var ambiente = new Ambiente())
            using (var site = new Site(ambiente))
            {
                // Signing in by CPF does not redirect. It answers a selection list of only the
                // employees sharing this CPF and password, here 4001 and 4002.
                var lista = site.Entra("123.456.789-09", cpf: true).Content.ReadAsStringAsync().Result;
                Assert.Contains("value=\"4001\"", lista);
                Assert.Contains("value=\"4002\"", lista);
                Assert.DoesNotContain("4003", lista);

                // The choice is posted with the CPF's digits alone and the chosen code. That
                // employee's own data then appear.
                var escolha = site.Post("Login", "Empresa", "1", "Codigo", "12345678909", "Senha", "1234", "CpfFuncionario", "true", "ContribuinteIndividual", "false", "CodigoSelecaoFuncionario", "4002");
                Assert.Equal(HttpStatusCode.Found, escolha.StatusCode);
                Assert.Contains("01/07/2022", site.Texto("MeusDados/DadosPessoais"));
            }
        }

        [Fact]
        public void MeusDados_MostraDadosDocumentosEnderecoDependentesELogotipo()
        {
            using (var ambiente = new Ambiente())
            using (var site = new Site(ambiente))
            {
                // Each MeusDados page is checked for one value from the employee's record.
                // BuscaDadosDependente/0 answers JSON for the dependant at that index.
                site.Entra();
                Assert.Contains("15/08/1985", site.Texto("MeusDados/DadosPessoais"));
                Assert.Contains("120.54321.98-7", site.Texto("MeusDados/Documentos"));
                Assert.Contains("Rua das Flores, 100", site.Texto("MeusDados/Endereco"));
                Assert.Contains("Marina Farias", site.Texto("MeusDados/Dependentes"));
                Assert.Contains("\"Nome\":\"Lucas Farias\"", site.Texto("MeusDados/BuscaDadosDependente/0"));

                var logotipo = site.Get("Logotipo");
                Assert.Equal("image/png", logotipo.Content.Headers.ContentType.MediaType);
                var png = logotipo.Content.ReadAsByteArrayAsync().Result;
                // The logo must be served as PNG, and the test compares eight bytes from offset 16
                // of the image with fixed values.
                Assert.Equal(new byte[] { 0, 0, 0, 140, 0, 0, 0, 140 }, png.Skip(16).Take(8).ToArray());
            }
        }

        /// <summary>Each /FlateDecode stream of the PDF holds zlib data: header, deflate data and the Adler-32 of what it inflates to.</summary>
        private static void AssertStreamsZlib(byte[] pdf)
        {
            // Import mode reads the PDF's objects. Every dictionary whose stream has the
            // FlateDecode filter is collected, and NotEmpty makes sure at least one stream is
            // checked.
            var documento = PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Import);
            var streams = documento.Internals.GetAllObjects().OfType<PdfDictionary>().Where(d => d.Stream != null && d.Elements.GetName("/Filter") == "/FlateDecode").Select(d => d.Stream.Value).ToList();
            Assert.NotEmpty(streams);
            foreach (var zlib in streams)
            {
                // Applies the zlib header rule: the first two bytes, read as a big-endian 16-bit
                // number, must be a multiple of 31.
                Assert.Equal(0, (zlib[0] * 256 + zlib[1]) % 31);
                var dados = new MemoryStream();
                // The raw deflate data lies between the 2-byte header and the 4-byte Adler-32
                // trailer, hence the offset of 2 and the length minus 6.
                using (var deflate = new DeflateStream(new MemoryStream(zlib, 2, zlib.Length - 6), CompressionMode.Decompress))
                    deflate.CopyTo(dados);
                // Computes Adler-32 over the inflated bytes: a starts at 1 and b at 0, both kept
                // modulo 65521. For the single byte 97, both a and b become 98.
                uint a = 1, b = 0;
                foreach (var d in dados.ToArray())
                {
                    a = (a + d) % 65521;
                    b = (b + a) % 65521;
                }
                // The trailer stores b and then a, each as two big-endian bytes, so the
                // single-byte example expects 0, 98, 0, 98.
                Assert.Equal(new[] { (byte)(b >> 8), (byte)b, (byte)(a >> 8), (byte)a }, zlib.Skip(zlib.Length - 4));
            }
        }

        [Fact]
        public void Ferias_ListaGeraOPdfEEnviaPorEmail()
        {
            using (var ambiente = new Ambiente())
            using (var site = new Site(ambiente))
            {
                site.Entra();
                // The holiday list shows the amount in Brazilian number format. Calculation 1 can
                // produce a receipt, while calculation 2 cannot.
                Assert.Contains("3.520,45", site.Texto("Ferias"));
                Assert.Contains("\"sucesso\":true", site.Texto("Ferias/ValidateGerarFeriasPDF?idFerias=4001&idCalculoFerias=1"));
                Assert.Contains("\"sucesso\":false", site.Texto("Ferias/ValidateGerarFeriasPDF?idFerias=4001&idCalculoFerias=2"));

                // The same receipt is mailed twice, its PDF opened in between: each is written.
                var envio = site.Post("Ferias/EnviarEmail", "idFerias", "4001", "idCalculoFerias", "1", "para", "eduardo@exemplo.com.br", "assunto", "Recibo", "mensagem", "Segue");
                Assert.Contains("\"sucesso\":true", envio.Content.ReadAsStringAsync().Result);
                // After the first mailing the server holds no receipt file open.
                Assert.DoesNotContain("ReciboFerias_", site.ArquivosAbertos());
                var pdf = site.Get("Ferias/GerarFeriasPDF?idFerias=4001&idCalculoFerias=1");
                Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
                // The PDF fetched between the two mailings must contain well-formed zlib streams.
                AssertStreamsZlib(pdf.Content.ReadAsByteArrayAsync().Result);
                envio = site.Post("Ferias/EnviarEmail", "idFerias", "4001", "idCalculoFerias", "1", "para", "eduardo@exemplo.com.br", "assunto", "Recibo", "mensagem", "Segue");
                Assert.Contains("\"sucesso\":true", envio.Content.ReadAsStringAsync().Result);
                // Mailed messages are files in an email folder under Pasta, the server's working
                // directory. One file per mailing is expected, each naming the recipient and
                // carrying a PDF part.
                var emails = Directory.GetFiles(Path.Combine(site.Pasta, "email")).Select(File.ReadAllText).ToList();
                Assert.Equal(2, emails.Count);
                Assert.All(emails, email => Assert.Contains("eduardo@exemplo.com.br", email));
                Assert.All(emails, email => Assert.Contains("application/pdf", email));
            }
        }

        [Fact]
        public void Marcacao_GravaAMarcacaoDoEmpregado()
        {
            using (var ambiente = new Ambiente())
            using (var site = new Site(ambiente))
            {
                site.Entra();
                Assert.Contains("Marcar", site.Texto("Marcacao"));
                // Posting to Marcacao/Marcar with no fields records exactly one punch for the
                // signed-in employee.
                Assert.Contains("\"sucesso\":true", site.Post("Marcacao/Marcar").Content.ReadAsStringAsync().Result);
                Assert.Single(Repositorio.Lista<Marcacao>(1), m => m.IdFuncionario == 4001);
            }
        }

        [Fact]
        public void Logout_VoltaParaOLogin()
        {
            using (var ambiente = new Ambiente())
            using (var site = new Site(ambiente))
            {
                site.Entra();
                Assert.Equal("/PortalEmpregado/Login", site.Get("Login/Logout").Headers.Location.OriginalString);
                // After logout, Home redirects to the login page. StartsWith allows anything
                // appended to that address.
                Assert.StartsWith("/PortalEmpregado/Login", site.Get("Home").Headers.Location.OriginalString);
            }
        }

        [Fact]
        public void EmpresaSemAcessoWeb_RecusaOLogin()
        {
            using (var ambiente = new Ambiente())
            {
                // Web access is switched off for company 1 before the site starts, so the login
                // answers with the refusal text.
                var empresa = Repositorio.Le<Empresa>(0, 1);
                empresa.DisponibilizarWeb = false;
                Repositorio.Grava(0, 1, empresa);
                using (var site = new Site(ambiente))
                    Assert.Contains("não possui permissão de acesso via RadarWeb", WebUtility.HtmlDecode(site.Entra().Content.ReadAsStringAsync().Result));
            }
        }

        [Fact]
        public void RecursoDesligado_RecusaSuaPagina()
        {
            using (var ambiente = new Ambiente())
            {
                // Only the DOCUMENTOS resource is switched off. Endereco still answers 200, while
                // Documentos redirects to the login page.
                var documentos = Repositorio.Lista<DefinicaoRecursoDisponivel>(1).Single(r => r.Recurso == "DOCUMENTOS");
                documentos.Disponivel = false;
                Repositorio.Grava(1, documentos.Id, documentos);
                using (var site = new Site(ambiente))
                {
                    site.Entra();
                    Assert.Equal(HttpStatusCode.OK, site.Get("MeusDados/Endereco").StatusCode);
                    Assert.StartsWith("/PortalEmpregado/Login", site.Get("MeusDados/Documentos").Headers.Location.OriginalString);
                }
            }
        }
    }
}
