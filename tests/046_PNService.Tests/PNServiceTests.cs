/*
 * Drives the PN service end to end by calling its non-public Program.Main through reflection. The
 * argument "-rrs" runs clock collection and "-cav" runs notices; each test then reads back what
 * was stored through Repositorio. The constructor points the Mono event log at a per-instance
 * temporary folder and clears the e-mail output folder, so files from earlier runs cannot reach
 * the assertions. Clock tests first start a ServidorRep that serves fixed records. Notice-window
 * tests skip Main and call ProcessadorVigenciaHE and ProcessadorOcorrenciaPonto directly on
 * employee 4601.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using PNService.Processadores;
using RepRede;
using WK;
using WK.Dados;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Ponto.Objetos.REPs;
using WK.Testes;
using Xunit;

namespace PNService.Tests
{
    public class PNServiceTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// The GUID in "N" format gives each test instance its own folder, so runs do not read each
        /// other's entries; FalhaDoRelogioVaiAoLogDeEventos expects exactly one .log file below it.
        /// </summary>
        private readonly string eventos = Path.Combine(Path.GetTempPath(), "pn-eventos-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This is resolved against the current directory, and Destinatarios reads every file in
        /// it, which is why the constructor deletes it first.
        /// </summary>
        private readonly string emails = Path.GetFullPath("emails-teste");

        public PNServiceTests()
        {
            // This must be set before Executa runs, so the program's event log entries land as
            // files under eventos.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + eventos);
            if (Directory.Exists(emails))
                Directory.Delete(emails, true);
        }

        public void Dispose()
        {
            // The variable is cleared before the environment is disposed, so code run afterwards
            // no longer writes into the temporary folder.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            ambiente.Dispose();
        }

        // As 030_RadarRemotoService starts it.
        private static void Executa(string argumento)
        {
            // Main is static and non-public, so it is found with NonPublic and invoked with a
            // one-element argument array; an exception inside it surfaces as a
            // TargetInvocationException.
            typeof(ColetaAutomaticaService).Assembly.GetType("PNService.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { argumento } });
        }

        private static ServidorRep Relogio()
        {
            string hoje = DateTime.Today.ToString("yyyy-MM-dd"), ontem = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            // The records are marks for yesterday and today for 4, a today mark for 99, an old
            // 2020 mark, and one event. The assertions below expect the first run to import the
            // two recent marks for 4 and ignore one, and the second run to import none and ignore
            // three. The 2020 record is counted in neither total.
            var relogio = new ServidorRep(4646, new[] { "M;" + ontem + "T08:01;4", "M;" + hoje + "T07:58;4", "M;" + hoje + "T08:30;99", "M;2020-01-01T08:00;4", "E;" + ontem + "T06:00:00;Ligado" });
            relogio.Inicia();
            return relogio;
        }

        /// <summary>
        /// This is a read-modify-write of the Rep stored under id 4601 in company 1, so each call
        /// keeps the earlier changes.
        /// </summary>
        private static void AlteraRep(Action<Rep> alteracao)
        {
            var rep = Repositorio.Le<Rep>(1, 4601);
            alteracao(rep);
            Repositorio.Grava(1, 4601, rep);
        }

        private static List<ColetaAutomaticaLog> Logs => Repositorio.Lista<ColetaAutomaticaLog>(1);

        /// <summary>
        /// Only marks of employee 4601 are counted; the seeded data already holds 2 of them, as the
        /// version test shows.
        /// </summary>
        private static int Marcacoes => Repositorio.Lista<Marcacao>(1).Count(m => m.IdFuncionario == 4601);

        [Fact]
        public void ColetaGuardaAsMarcacoesDeOntemEHojeSemRepetirNaSegunda()
        {
            // Disposing the server after both runs stops it, so tests that expect the clock to be
            // unreachable do not see it.
            using (Relogio())
            {
                Executa("-rrs");
                Executa("-rrs");
            }
            Assert.Equal(2 + 2, Marcacoes);
            Assert.Equal(new[] { 2, 0 }, Logs.Select(l => l.Importadas));
            Assert.Equal(new[] { 1, 3 }, Logs.Select(l => l.Ignoradas));
            Assert.Contains("(A) Empregado não cadastrado", Logs[0].Ocorrencias.Single());
            // Stored and new logs fold into one per clock, each event once.
            var log = Repositorio.Lista<LogRep>(1).Single();
            Assert.Single(log.EventosRep, e => e.Descricao == "Ligado");
            Assert.Equal(log.EventosRep.Count, log.EventosRep.Select(e => e.Data + e.Descricao).Distinct().Count());
        }

        [Fact]
        public void RelogioDeOutraMaquinaArquivoOuOutraVersaoNaoColetam()
        {
            // With an IP that is not this machine, the clock is skipped entirely and no log is
            // written.
            AlteraRep(r => r.IpServidor = "10.255.255.1");
            Executa("-rrs");
            Assert.Empty(Logs);

            // An empty IP with Idclass integration still produces a log, holding just the
            // missing-IP occurrence.
            AlteraRep(r => { r.IpServidor = ""; r.TipoIntegracao = TipoIntegracaoRep.Idclass; });
            Executa("-rrs");
            Assert.Equal("IP da Coleta Automática não cadastrado", Logs.Single().Ocorrencias.Single());

            AlteraRep(r => r.TipoIntegracao = TipoIntegracaoRep.Rede);
            // Storing a personalization with VersaoSistema 30 makes the run report a version
            // mismatch, and nothing is imported, so the count stays at the seeded 2.
            Repositorio.Grava(1, 4601, new RadarPersonalizacaoPontoInfo { Id = 4601, VersaoSistema = 30 });
            Executa("-rrs");
            Assert.Contains("está em uma versão diferente da base de dados", Logs.Last().Ocorrencias.Single());
            Assert.Equal(2, Marcacoes);
        }

        [Fact]
        public void FalhaDoRelogioVaiAoLogDeEventos()
        {
            // No ServidorRep is started, so the clock cannot be reached; the failure goes to the
            // event log file and no ColetaAutomaticaLog is stored.
            Executa("-rrs");
            string entrada = File.ReadAllText(Directory.GetFiles(eventos, "*.log", SearchOption.AllDirectories).Single());
            Assert.Contains("Coleta Automática", entrada);
            Assert.Contains("Empresa: Empresa Demonstração Ltda", entrada);
            Assert.Empty(Logs);
        }

        /// <summary>
        /// This takes the first "To: " line of each mail and sorts them, so the order of sending
        /// does not matter; a file without that header makes First throw.
        /// </summary>
        private string[] Destinatarios => Directory.GetFiles(emails).Select(f => File.ReadLines(f).First(l => l.StartsWith("To: "))).OrderBy(t => t).ToArray();

        [Fact]
        public void AvisosPorEmailAoRhEAoEmpregadoEGuardadosNaoLidos()
        {
            Executa("-cav");
            // After sorting, one mail goes to the employee's own address and three go to the
            // shared RH and manager list.
            Assert.Equal(new[] { "To: daniel.rocha@demo.local", "To: rh@demo.local, gestor@demo.local", "To: rh@demo.local, gestor@demo.local", "To: rh@demo.local, gestor@demo.local" }, Destinatarios);
            Assert.Contains(Directory.GetFiles(emails), f => File.ReadAllText(f).Contains("<td>Banco mensal</td>"));
            Assert.Equal("08:02 12:07", Repositorio.Lista<AvisoOcorrenciaPonto>(1).Single().MarcacoesApuradas);
            Assert.False(Repositorio.Lista<AvisoBancoHoras>(1).Single().Lido);
            Assert.Equal("HE 100% campanha", Repositorio.Lista<AvisoVigenciaHE>(1).Single().DescricaoHoraExtra);
        }

        [Fact]
        public void TipoSemOpcaoMarcadaNaoAvisa()
        {
            // With the 4601 rule switched to BancoDeHoras, only one mail is sent, and no overtime
            // or point-occurrence notice is stored.
            var comunicacao = Repositorio.Le<ComunicacaoVencimento>(1, 4601);
            comunicacao.TipoVencimento = TipoVencimento.BancoDeHoras;
            Repositorio.Grava(1, 4601, comunicacao);
            Executa("-cav");
            Assert.Single(Destinatarios);
            Assert.Empty(Repositorio.Lista<AvisoVigenciaHE>(1));
            Assert.Empty(Repositorio.Lista<AvisoOcorrenciaPonto>(1));
        }

        private static int AvisosHoraExtra(params DateTime[] terminos)
        {
            // Each end date becomes an Excedente with id 4601 + i, in argument order, all checked
            // under one 5-day rule.
            for (int i = 0; i < terminos.Length; i++)
                Repositorio.Grava(1, 4601 + i, new Excedente { Id = 4601 + i, Descricao = "HE " + i, TerminoVigencia = { DataFinal = terminos[i] } });
            var empresa = new AbreEmpresaResult(RadarInstance.GetEmpresas().First(), Modulo.Ponto);
            var comunicacoes = new[] { new ComunicacaoVencimento { TipoVencimento = TipoVencimento.HoraExtraDiferenciada, Dias = 5 } };
            return new ProcessadorVigenciaHE(empresa, comunicacoes).Processar(new[] { new Funcionario { Id = 4601 } }).Count();
        }

        [Fact]
        public void AvisaDeTerminoMenosDiasAteOTerminoEPrimeiraRegraVence()
        {
            // Ends from 0 to 5 days ahead give a notice, while 6 days ahead or yesterday give
            // none. With two Excedentes, the first (6 days ahead) decides, so the second one
            // ending today is not reported.
            Assert.Equal(1, AvisosHoraExtra(DateTime.Today));
            Assert.Equal(1, AvisosHoraExtra(DateTime.Today.AddDays(5)));
            Assert.Equal(0, AvisosHoraExtra(DateTime.Today.AddDays(6)));
            Assert.Equal(0, AvisosHoraExtra(DateTime.Today.AddDays(-1)));
            Assert.Equal(0, AvisosHoraExtra(DateTime.Today.AddDays(6), DateTime.Today));
        }

        private static int AvisosOcorrenciaPonto(ushort dias)
        {
            var calculo = Repositorio.Le<Calculo>(1, 4601);
            // Point period ends ten days from today.
            calculo.FinalPonto = DateTime.Today.AddDays(10);
            Repositorio.Grava(1, 4601, calculo);
            var empresa = new AbreEmpresaResult(RadarInstance.GetEmpresas().First(), Modulo.Ponto);
            var comunicacoes = new[] { new ComunicacaoVencimento { TipoVencimento = TipoVencimento.OcorrenciaPonto, Dias = dias } };
            return new ProcessadorOcorrenciaPonto(empresa, comunicacoes).Processar(new[] { new Funcionario { Id = 4601 } }).Count();
        }

        [Fact]
        public void AvisaDeOcorrenciaSoNosDiasAntesDoFimDoPonto()
        {
            // With ten days left, a 10-day rule gives a notice and a 5-day rule gives none.
            Assert.Equal(1, AvisosOcorrenciaPonto(10));
            Assert.Equal(0, AvisosOcorrenciaPonto(5));
        }
    }
}
