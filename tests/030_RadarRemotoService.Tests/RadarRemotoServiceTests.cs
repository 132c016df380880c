/*
 * Starts the remote radar service in-process through its protected ServiceBase hooks and checks
 * the effects that can be seen from outside: the TCP port it listens on, the four timers it
 * switches on, the module programs they launch and the event log entries. Every test gets its own
 * temporary folder, which stands in for both the message folder and the module folders, and its
 * own free port. Each module program there is a shell script that appends its name and arguments
 * to a text file, so a launch can be checked by reading that file. Dispose stops a service that is
 * still running before it deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using WK.Dados;
using WK.RadarRemotoService;
using WK.Testes;
using Xunit;

namespace RadarRemotoService.Tests
{
    public class RadarRemotoServiceTests : IDisposable
    {
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// A GUID in the folder name keeps test instances from sharing files, even when they run at
        /// the same time.
        /// </summary>
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "wk-rrs-" + Guid.NewGuid().ToString("N"));
        private readonly string argumentos;
        /// <summary>
        /// Stays null until Inicia runs, and is reset to null by a test that stops the service
        /// itself, so that Dispose stops it only once.
        /// </summary>
        private RadarRemotoService servico;

        public RadarRemotoServiceTests()
        {
            // The message folder holds the remoting file; the module folder, for both modules, a
            // program that records its name and arguments.
            Directory.CreateDirectory(pasta);
            argumentos = Path.Combine(pasta, "argumentos.txt");
            foreach (string programa in new[] { "FPService.exe", "PNService.exe" })
            {
                // Each script appends one line, such as "FPService.exe -rrs", to argumentos, so
                // repeated launches add repeated lines.
                File.WriteAllText(Path.Combine(pasta, programa), "#!/bin/sh\necho \"$(basename $0) $*\" >> " + argumentos + "\n");
                // The scripts cannot run until they are made executable, and WaitForExit makes
                // sure that happens before any timer fires.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(pasta, programa)).WaitForExit();
            }
            foreach (string nome in new[] { "Mensagem", "Winthor_FarmaciaPopular", "Winthor_PainelNutricao" })
                Environment.SetEnvironmentVariable("RadarDiretorio" + nome, pasta);
            // Sends the service's event log entries into files under the test folder, where the
            // Log property reads them.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(pasta, "log"));
            // The remoting file must exist before Inicia, because the service reads it when it
            // starts.
            Configura(PortaLivre());
        }

        public void Dispose()
        {
            if (servico != null)
                Chama("OnStop");
            ambiente.Dispose();
            Directory.Delete(pasta, true);
        }

        private static int PortaLivre()
        {
            // Port 0 asks the system for an unused port. Stopping the listener frees it again, so
            // another process could still take it before the service binds.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int porta = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            return porta;
        }

        private void Configura(int porta)
        {
            // A single TCP channel, bound to loopback only. Rewriting this file while the service
            // runs is how the reconfiguration test changes the port.
            File.WriteAllText(Path.Combine(pasta, RadarRemotingConfiguration.Arquivo),
                "<configuration><system.runtime.remoting><application><channels><channel ref=\"tcp\" port=\"" + porta
                + "\" bindTo=\"127.0.0.1\" /></channels></application></system.runtime.remoting></configuration>");
        }

        /// <summary>The event log's entries (Mono keeps one file per entry).</summary>
        private string Log => string.Concat(Directory.GetFiles(Path.Combine(pasta, "log"), "*.log", SearchOption.AllDirectories).Select(File.ReadAllText));

        private static bool Escuta(int porta)
        {
            try
            {
                // A connection that succeeds is enough to show the port is listening. The client
                // is closed at once.
                using (new TcpClient("127.0.0.1", porta))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static int Porta => int.Parse(RadarRemotingConfiguration.Servidor.Split(':')[2].TrimEnd('/'));

        private void Chama(string metodo, params object[] args)
        {
            // OnStart and OnStop are protected on ServiceBase, so they are reached through
            // reflection.
            typeof(ServiceBase).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(servico, args);
        }

        private void Inicia()
        {
            servico = new RadarRemotoService();
            // The cast to object makes the empty string array the single argument. Without it,
            // params would take the array as the whole argument list, and Invoke would get no
            // arguments for OnStart.
            Chama("OnStart", (object) new string[0]);
        }

        private TimerService Timer(string nome) => Ambiente.Campo<TimerService>(servico, nome);

        private static readonly string[] timers = { "fpServiceTimer", "loteServiceTimer", "pnServiceTimer", "pnAvisosTimer" };

        private static bool Espera(Func<bool> condicao)
        {
            // Checks up to 100 times, 100 ms apart, which is about ten seconds. The last check
            // decides the result.
            for (int i = 0; i < 100 && !condicao(); i++)
                Thread.Sleep(100);
            return condicao();
        }

        /// <summary>The current time, away from the end of a minute so that a check within it stays in it.</summary>
        private static DateTime Agora()
        {
            // Waits while the second is 55 or later, so the minute read here is still the current
            // one while the check runs.
            while (DateTime.Now.Second >= 55)
                Thread.Sleep(500);
            return DateTime.Now;
        }

        private static void DefineHora(TipoConfiguracao tipo, DateTime? hora)
        {
            Repositorio.Grava(0, (int) tipo, new ConfiguracaoAvisoVencimento { Id = (int) tipo, Tipo = tipo, Hora = hora });
        }

        [Fact]
        public void Inicio_escuta_na_porta_configurada_e_liga_os_quatro_timers()
        {
            Inicia();

            Assert.True(Escuta(Porta));
            Assert.All(timers, t => Assert.True(Timer(t).Enabled));
            Assert.Equal(DateTime.MinValue, ConfiguracoesAvisoVencimento.Instance.BuscaConfiguracao(TipoConfiguracao.PNService));
        }

        [Fact]
        public void Cada_timer_inicia_seu_programa_na_hora_configurada()
        {
            // Sets every configuration type to fire at the current hour and minute.
            foreach (TipoConfiguracao tipo in Enum.GetValues(typeof(TipoConfiguracao)))
                DefineHora(tipo, Agora());
            Inicia();
            // A 200 ms interval makes the timers tick right away. A program may be launched more
            // than once within the minute, which is why the lines below are made distinct.
            foreach (string t in timers)
                Timer(t).Interval = 200;

            Assert.True(Espera(() => File.Exists(argumentos) && File.ReadAllLines(argumentos).Distinct().Count() == 4));
            Assert.Equal(new[] { "FPService.exe -ltps", "FPService.exe -rrs", "PNService.exe -cav", "PNService.exe -rrs" },
                File.ReadAllLines(argumentos).Distinct().OrderBy(l => l, StringComparer.Ordinal));
        }

        [Fact]
        public void Alterar_o_arquivo_reconfigura_o_servidor_e_registra_no_log()
        {
            Inicia();
            int antiga = Porta, nova = PortaLivre();

            Configura(nova);

            // The old port must stop answering as well, which shows the first server was replaced
            // and not simply joined by a second.
            Assert.True(Espera(() => Escuta(nova) && !Escuta(antiga)));
            Assert.Contains("Arquivo de configuração remota alterado. (" + Path.Combine(pasta, RadarRemotingConfiguration.Arquivo) + ")", Log);
        }

        [Fact]
        public void Parada_desliga_timers_e_observador_do_arquivo()
        {
            Inicia();

            Chama("OnStop");

            Assert.All(timers, t => Assert.False(Timer(t).Enabled));
            Assert.False(Ambiente.Campo<FileSystemWatcher>(servico, "configFileWatcher").EnableRaisingEvents);
            // The service is already stopped here, so Dispose must not call OnStop again.
            servico = null;
        }

        private static bool Dispara(DateTime? hora)
        {
            DefineHora(TipoConfiguracao.FPService, hora);
            bool disparou = false;
            // With a 100 ms interval, the one-second sleep gives the timer about ten ticks in
            // which to fire.
            using (var timer = new TimerService(TipoConfiguracao.FPService) { Interval = 100 })
            {
                timer.OnExecutarService += () => disparou = true;
                Thread.Sleep(1000);
                timer.Stop();
            }
            return disparou;
        }

        [Fact]
        public void Timer_compara_so_hora_e_minuto_e_nunca_dispara_sem_hora()
        {
            RadarRemotingConfiguration.ServerConfigure();
            DateTime agora = Agora();

            // A different year, month and day with the same hour and minute still fires, so only
            // the time of day is compared.
            Assert.True(Dispara(new DateTime(2001, 2, 3, agora.Hour, agora.Minute, 0)));
            Assert.False(Dispara(agora.AddHours(1)));
            Assert.False(Dispara(null));
        }

        [Fact]
        public void Reconfigurar_duas_vezes_deixa_um_servidor_que_responde()
        {
            RadarRemotingConfiguration.ServerConfigure();
            RadarRemotingConfiguration.ServerConfigure();
            DefineHora(TipoConfiguracao.LoteService, new DateTime(2001, 1, 1, 7, 30, 0));

            // Configuring twice must leave one TCP channel registered and log no error.
            Assert.Single(System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels,
                c => c is System.Runtime.Remoting.Channels.Tcp.TcpChannel);
            Assert.DoesNotContain("Erro", Log);
            Assert.Equal(new DateTime(2001, 1, 1, 7, 30, 0), ConfiguracoesAvisoVencimento.Instance.BuscaConfiguracao(TipoConfiguracao.LoteService));
        }
    }
}
