using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CRService;
using GalnoDor;
using GalnoDor.Utils;
using Xunit;

namespace GalnoDor.Tests
{
    // Each test points the three settings at its own stand-ins on this machine, as the example's config does.
    public class WebServiceCRTests : IDisposable
    {
        /// <summary>
        /// Temporary users file with one semicolon-separated line: login, password, two flags, then
        /// the five connection values that GetDadosWSRadar is expected to return in that order.
        /// </summary>
        private readonly string usuarios = Path.GetTempFileName();
        /// <summary>
        /// Everything to close after the test: ServidorCR instances and listeners wrapped in Fecha.
        /// </summary>
        private readonly List<IDisposable> abertos = new List<IDisposable>();

        public WebServiceCRTests()
        {
            File.WriteAllLines(usuarios, new[] { "ANA;s3nha;false;true;http://ws/RadarWS/;radar_ana;pw;RADAR_ANA;http://ws/RadarWeb/" });
        }

        public void Dispose()
        {
            abertos.ForEach(a => a.Dispose());
            // Environment variables are process-wide, so a value left here would carry into the
            // next test.
            foreach (var nome in new[] { "WK_CR_ENDERECO1", "WK_CR_ENDERECO2", "WK_CR_VERIFICA_INTERNET" })
                Environment.SetEnvironmentVariable(nome, null);
            File.Delete(usuarios);
        }

        private static int PortaLivre()
        {
            // Port 0 lets the system pick a free port. The listener stops at once so the caller
            // can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint) l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        /// <summary>
        /// A URL on a freed port with no listener, so any request to it is refused.
        /// </summary>
        private static string ForaDoAr() => "http://127.0.0.1:" + PortaLivre() + ServidorCR.Caminho;

        private string StandIn()
        {
            // The server is added to abertos before its address is returned, so Dispose stops it
            // even if the test fails later.
            var servidor = new ServidorCR(PortaLivre(), usuarios);
            abertos.Add(servidor);
            return servidor.Endereco;
        }

        private static void Enderecos(string primario, string secundario, string internet)
        {
            Environment.SetEnvironmentVariable("WK_CR_ENDERECO1", primario);
            Environment.SetEnvironmentVariable("WK_CR_ENDERECO2", secundario);
            Environment.SetEnvironmentVariable("WK_CR_VERIFICA_INTERNET", internet);
        }

        [Fact]
        public void ValidaLogin_SenhaCertaTrazAsMarcasDoArquivo_SenhaErradaNaoValida()
        {
            Enderecos(StandIn(), ForaDoAr(), ForaDoAr());

            var certo = WebService_CR_WK.ValidaLogin("ANA", "s3nha");
            // UsuarioIsAtivo false and LoginDisponivel true follow the users file's third and
            // fourth fields, false then true.
            Assert.Equal(new[] { true, false, true }, new[] { certo.LoginValido, certo.UsuarioIsAtivo, certo.LoginDisponivel });
            // A wrong password only clears LoginValido; it throws no exception.
            Assert.False(WebService_CR_WK.ValidaLogin("ANA", "outra").LoginValido);
        }

        [Fact]
        public void GetDadosWSRadar_TrazOsDadosDeConexaoDoUsuario()
        {
            Enderecos(StandIn(), ForaDoAr(), ForaDoAr());

            var dados = WebService_CR_WK.GetDadosWSRadar("ANA");

            Assert.Equal(new[] { "http://ws/RadarWS/", "radar_ana", "pw", "RADAR_ANA", "http://ws/RadarWeb/" },
                new[] { dados.UrlWSRadar, dados.UsernameRadar, dados.PasswordRadar, dados.BaseDadosRadar, dados.UrlClienteRW });
        }

        [Fact]
        public void PrimarioForaDoAr_UsaOSecundario()
        {
            // The primary is refused and only the secondary answers, so a successful login shows
            // the fallback.
            Enderecos(ForaDoAr(), StandIn(), ForaDoAr());

            Assert.True(WebService_CR_WK.ValidaLogin("ANA", "s3nha").LoginValido);
        }

        [Theory]
        [InlineData(true, "Não foi possível acessar o servidor remoto da Fornecedora Exemplo.")]
        [InlineData(false, "Não foi possível acessar o servidor remoto. Por favor verifique a conexão com a internet.")]
        public void AmbosForaDoAr_ErroConformeAVerificacaoDaInternet(bool internet, string mensagem)
        {
            Enderecos(ForaDoAr(), ForaDoAr(), internet ? StandIn().Replace(ServidorCR.Caminho, "/") : ForaDoAr());

            var erro = Assert.Throws<Exception>(() => WebService_CR_WK.ValidaLogin("ANA", "s3nha"));
            Assert.Equal(mensagem, erro.Message);
        }

        [Fact]
        public void Cryptography_Base64DoSha512ComPrefixoEXor()
        {
            // Pins the exact output for one fixed input, so any change to the steps inside
            // Helper.Cryptography shows up here.
            Assert.Equal("66SRrf6ngA45OV8qnHYS7rrnjjw6srMdpmjCpoU0pYalmEUihU0avRDgkfgQLvkkV37FR1cyUAmuO0Sk7yBd+A==", Helper.Cryptography("senha123"));
        }

        // The first address to answer 200 wins: a primary that answers 404, or does not answer yet, is passed over.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void GetEndPoint_FicaComOPrimeiroQueResponde200(bool primarioResponde404)
        {
            string primario;
            if (primarioResponde404)
                primario = StandIn().Replace(ServidorCR.Caminho, "/outro");
            else
            {
                // The listener is started but never accepts, so the connection is queued by the
                // system yet no reply ever comes.
                var mudo = new TcpListener(IPAddress.Loopback, 0);
                mudo.Start();
                // Fecha turns Stop into Dispose, so this listener closes with everything else.
                abertos.Add(new Fecha(mudo.Stop));
                primario = "http://127.0.0.1:" + ((IPEndPoint) mudo.LocalEndpoint).Port + ServidorCR.Caminho;
            }
            string secundario = StandIn();
            Enderecos(primario, secundario, ForaDoAr());

            // Comparing as Uri checks the chosen address, not its string spelling.
            Assert.Equal(new Uri(secundario), Helper.GetEndPoint().Uri);
        }

        /// <summary>
        /// Adapts any Action to IDisposable so it can sit in abertos.
        /// </summary>
        private class Fecha : IDisposable
        {
            private readonly Action acao;
            public Fecha(Action acao) { this.acao = acao; }
            public void Dispose() => acao();
        }
    }
}
