/*
 * Tests ComunicacaoSOCClient's download and receipt calls end to end against a ServidorSOC. Each
 * test queues XML files on the server with Adiciona, runs BuscarEventosSOC through Busca or calls
 * EnviarReciboSOC directly, and then checks three things: the returned OcorrenciaCollection text,
 * what the server recorded in Pedidos and Recibos, and the EventoSOC and RegistroeSocial rows read
 * back through Repositorio. The constructor sets WK_RADAR_DADOS before it opens a company. Dispose
 * releases the objects and then clears the variable and the folder.
 */
using System;
using System.IO;
using System.Linq;
using FPSOC;
using SOC;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.eSocial;
using WK.Radar.Objetos.eSocial.Soc;
using WK.Radar.Windows;
using WK.Testes;
using Xunit;

namespace FPSOC.Tests
{
    // Each test has its own database and data folder, the demo company open and the SOC stand-in on the
    // port that App.config names, holding the user DEMO / demo123.
    public class ComunicacaoSOCClientTests : IDisposable
    {
        /// <summary>
        /// The two event IDs differ only in their last digit. Assertions list them in the order
        /// their files were queued, so that order is what the imports must keep.
        /// </summary>
        private const string Id1 = "ID1112223330001812024031512000000001";
        private const string Id2 = "ID1112223330001812024031512000000002";
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// The folder name is built from a new GUID for each instance, and xUnit creates a new
        /// class instance for every test, so no two tests share a data folder.
        /// </summary>
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "wk-soc-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Busca sends these credentials by default, so passing any other password makes the server
        /// refuse the login.
        /// </summary>
        private readonly ServidorSOC servidor = new ServidorSOC(8744, "DEMO", "demo123");
        /// <summary>
        /// The client is configured for ProducaoRestrita. A queued file with tpAmb 1 is therefore
        /// reported as incompatible with "Produção restrita".
        /// </summary>
        private readonly ComunicacaoSOCClient client = new ComunicacaoSOCClient(TipoIdentificacaoAmbiente.ProducaoRestrita);
        private readonly WaitForm waitForm = new WaitForm();

        public ComunicacaoSOCClientTests()
        {
            // The variable is set before AbreEmpresa so that the company opened next, and
            // everything written later, lives under this test's folder.
            Environment.SetEnvironmentVariable("WK_RADAR_DADOS", pasta);
            RadarInstance.AbreEmpresa(RadarInstance.GetEmpresas().First());
        }

        public void Dispose()
        {
            // The client and the WaitForm are released before the server and ambiente. The
            // variable is cleared and the folder deleted only after that.
            client.Dispose();
            waitForm.Dispose();
            servidor.Dispose();
            ambiente.Dispose();
            Environment.SetEnvironmentVariable("WK_RADAR_DADOS", null);
            // The recursive delete also removes any files extracted during downloads.
            if (Directory.Exists(pasta))
                Directory.Delete(pasta, true);
        }

        /// <summary>
        /// Builds a minimal eSocial event whose namespace and element come from evt, with the given
        /// Id and a fixed employer. Evento("evtMonit", Id1) yields tpAmb 2 and indRetif 1; tests
        /// override tpAmb or indRetif to get a file from the other environment or a different
        /// operation.
        /// </summary>
        private static string Evento(string evt, string id, int tpAmb = 2, int indRetif = 1) =>
            "<eSocial xmlns=\"http://www.esocial.gov.br/schema/evt/" + evt + "/v_S_01_02_00\"><" + evt + " Id=\"" + id + "\"><ideEvento><indRetif>" + indRetif
            + "</indRetif><tpAmb>" + tpAmb + "</tpAmb></ideEvento><ideEmpregador><tpInsc>1</tpInsc><nrInsc>11222333</nrInsc></ideEmpregador></" + evt + "></eSocial>";

        /// <summary>
        /// With no arguments it asks for S2220 in ProducaoRestrita with the right password. Because
        /// tipos follows the optional parameters, callers must name it, as in Busca(tipos: ...).
        /// </summary>
        private OcorrenciaCollection Busca(string senha = "demo123", TipoIdentificacaoAmbiente amb = TipoIdentificacaoAmbiente.ProducaoRestrita, params TipoRegistroeSocial[] tipos)
        {
            var parametros = new ParametrosDownloadEventos { Usuario = "DEMO", Senha = senha, CodigoEmpresa = "1", Ambiente = amb };
            parametros.Tipos.AddRange(tipos.Length > 0 ? tipos : new[] { TipoRegistroeSocial.S2220 });
            return client.BuscarEventosSOC(parametros, waitForm);
        }

        /// <summary>
        /// Joins each message and its detail with " | " so one assertion can check both.
        /// </summary>
        private static string[] Textos(OcorrenciaCollection ocorrencias) => ocorrencias.Select(o => o.Message + " | " + o.Detalhes).ToArray();

        [Fact]
        public void BuscarEventosSOC_S2220eS2240_GravaEMarcaBaixadoSOC_DeNovoAtualiza()
        {
            servidor.Adiciona("S2220", "S2220_1.xml", Evento("evtMonit", Id1));
            servidor.Adiciona("S2240", "S2240_2.xml", Evento("evtExpRisco", Id2));

            var ocorrencias = Busca(tipos: new[] { TipoRegistroeSocial.S2220, TipoRegistroeSocial.S2240 });
            // The same download runs a second time; the assertions below still expect two
            // EventoSOC rows and one event per RegistroeSocial, so repeating it adds no
            // duplicates.
            Busca(tipos: new[] { TipoRegistroeSocial.S2220, TipoRegistroeSocial.S2240 });

            Assert.Equal(new[]
            {
                "S-2220 - Monitoramento da Saúde do Trabalhador - Download efetuado com sucesso. | SOC-100 - Download efetuado com sucesso.",
                "S-2240 - Condições Ambientais do Trabalho - Agentes Nocivos - Download efetuado com sucesso. | SOC-100 - Download efetuado com sucesso."
            }, Textos(ocorrencias));
            var eventos = Repositorio.Lista<EventoSOC>(1);
            Assert.Equal(new[] { Id1, Id2 }, eventos.Select(e => e.IDEvento));
            Assert.All(eventos, e => Assert.Equal(StatusEventoSOC.BaixadoSOC, e.Status));
            // Only ProducaoRestrita registros are counted. The S2220 and S2240 registros each hold
            // exactly one event after both runs.
            Assert.Equal(new[] { 1, 1 }, Repositorio.Lista<RegistroeSocial>(1).Where(r => r.Ambiente == TipoIdentificacaoAmbiente.ProducaoRestrita).Select(r => r.Eventos.Count));
        }

        [Fact]
        public void BuscarEventosSOC_ArquivoDeOutroAmbiente_ReportadoEOsOutrosImportados()
        {
            servidor.Adiciona("S2220", "S2220_1.xml", Evento("evtMonit", Id1));
            // The second file claims tpAmb 1. It is reported by file name and skipped, while the
            // first file still imports.
            servidor.Adiciona("S2220", "S2220_2.xml", Evento("evtMonit", Id2, tpAmb: 1));

            var ocorrencias = Busca();

            Assert.Contains("Importação do arquivo S2220_2.xml não foi efetuada. | Ambiente do arquivo incompatível com ambiente configurado para importação (Produção restrita).", Textos(ocorrencias));
            Assert.Equal(new[] { Id1 }, Repositorio.Lista<EventoSOC>(1).Select(e => e.IDEvento));
        }

        [Fact]
        public void BuscarEventosSOC_SenhaErrada_RecusadaEReportada()
        {
            servidor.Adiciona("S2220", "S2220_1.xml", Evento("evtMonit", Id1));

            // With a wrong password the client adds a single generic ocorrência and the server
            // sees no Pedidos, so no download request is made after the refused login.
            var ocorrencias = Busca("errada");

            Assert.Equal("Falha ao buscar eventos SOC.", Assert.Single(ocorrencias).Message);
            Assert.Empty(servidor.Pedidos);
            Assert.Empty(Repositorio.Lista<EventoSOC>(1));
        }

        [Fact]
        public void EnviarReciboSOC_SOC100GuardaORecibo_CodigoDeErroDaFalseComODetalhe()
        {
            servidor.Adiciona("S2220", "S2220_1.xml", Evento("evtMonit", Id1));
            // Both calls use the same parametros; only IDEvento changes, to an ID for which the
            // server holds no file.
            var parametros = new ParametrosEnvioRecibo { Usuario = "DEMO", Senha = "demo123", IDEvento = Id1, Recibo = "1.2.0000000000000000001", Status = "201" };
            var ocorrencias = new OcorrenciaCollection();

            Assert.True(client.EnviarReciboSOC(parametros, ocorrencias));
            parametros.IDEvento = "ID9";
            // The unknown ID returns false, and its detail carries the server's code and message.
            // The successful call adds nothing to ocorrencias, as the single-entry assertion
            // shows.
            Assert.False(client.EnviarReciboSOC(parametros, ocorrencias));

            // The server stores only the accepted receipt, and the password travels in it as
            // chaveAcesso under identificacaoWsVo.
            Assert.Equal("1.2.0000000000000000001", (string) Assert.Single(servidor.Recibos).Element("numeroRecibo"));
            Assert.Equal("demo123", (string) servidor.Recibos[0].Element("identificacaoWsVo").Element("chaveAcesso"));
            Assert.Equal(new[] { "Resposta não incluída. | SOC-201 - Arquivo ID9 não encontrado." }, Textos(ocorrencias));
        }

        [Theory]
        [InlineData(TipoIdentificacaoAmbiente.Producao, "PRODUCAO")]
        [InlineData(TipoIdentificacaoAmbiente.ProducaoRestrita, "PRE_PRODUCAO")]
        public void BuscarEventosSOC_AmbientePedidoAoSOC(TipoIdentificacaoAmbiente amb, string esperado)
        {
            Busca(amb: amb);

            // Producao is sent as PRODUCAO and ProducaoRestrita as PRE_PRODUCAO. The request goes
            // out even when no files are queued.
            Assert.Equal(esperado, (string) Assert.Single(servidor.Pedidos).Element("ambienteEsocial"));
        }

        [Fact]
        public void BuscarEventosSOC_IndRetif3ImportaComoExclusao()
        {
            // indRetif 3 must import as Exclusao and indRetif 2 as Inclusao, in the same order the
            // files were queued.
            servidor.Adiciona("S2220", "S2220_1.xml", Evento("evtMonit", Id1, indRetif: 3));
            servidor.Adiciona("S2220", "S2220_2.xml", Evento("evtMonit", Id2, indRetif: 2));

            Busca();

            Assert.Equal(new[] { TipoOperacaoEvento.Exclusao, TipoOperacaoEvento.Inclusao },
                Repositorio.Lista<RegistroeSocial>(1).Where(r => r.Ambiente == TipoIdentificacaoAmbiente.ProducaoRestrita).Single().Eventos.Select(e => e.OperacaoeSocial).ToArray());
        }

        [Fact]
        public void BuscarEventosSOC_EntradaForaDaPasta_PuladaEReportada()
        {
            // This entry name climbs one folder up. It is reported and never written anywhere
            // under pasta, and the valid entry after it still imports.
            servidor.Adiciona("S2220", "../S2220_fora.xml", Evento("evtMonit", Id2));
            servidor.Adiciona("S2220", "S2220_1.xml", Evento("evtMonit", Id1));

            var ocorrencias = Busca();

            Assert.Contains("Arquivo ../S2220_fora.xml não foi extraído. | Caminho do arquivo fora da pasta de destino.", Textos(ocorrencias));
            Assert.Equal(new[] { Id1 }, Repositorio.Lista<EventoSOC>(1).Select(e => e.IDEvento));
            Assert.Empty(Directory.GetFiles(pasta, "S2220_fora.xml", SearchOption.AllDirectories));
        }

        [Fact]
        public void BuscarEventosSOC_SoOsEventosDestaExecucaoGanhamEventoSOC()
        {
            servidor.Adiciona("S2220", "S2220_1.xml", Evento("evtMonit", Id1));
            Busca();
            // Removes the EventoSOC from the first run and empties the S2220 queue, so the second
            // run downloads only Id2.
            Repositorio.Exclui<EventoSOC>(1, 1);
            servidor.Eventos["S2220"].Clear();
            servidor.Adiciona("S2220", "S2220_2.xml", Evento("evtMonit", Id2));

            Busca();

            // The registro keeps both events, but only Id2 gets an EventoSOC, so an event already
            // in the registro is not given a new row.
            Assert.Equal(2, Repositorio.Lista<RegistroeSocial>(1).Where(r => r.Ambiente == TipoIdentificacaoAmbiente.ProducaoRestrita).Single().Eventos.Count);
            Assert.Equal(new[] { Id2 }, Repositorio.Lista<EventoSOC>(1).Select(e => e.IDEvento));
        }
    }
}
