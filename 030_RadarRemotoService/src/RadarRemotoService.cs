/*
 * Windows service "Radar Remoto" that hosts the remoting server and launches module executables on
 * a daily schedule. OnStart applies the server remoting configuration. It enables a watcher that
 * applies it again whenever wk.radar.remoting.config in the message directory changes. It also
 * creates four TimerService instances, each started by its own constructor. When a timer reaches
 * its configured time it raises OnExecutarService, and the handler starts the FarmaciaPopular or
 * PainelNutricao module executable with a command-line switch. OnStop disables the watcher and
 * stops the timers.
 */
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.ServiceProcess;
using WK.Radar;
using WK.RadarRemotoService;

namespace RadarRemotoService
{
    public class RadarRemotoService : ServiceBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private FileSystemWatcher configFileWatcher;

        private TimerService fpServiceTimer;
        private TimerService loteServiceTimer;
        private TimerService pnServiceTimer;
        private TimerService pnAvisosTimer;

        public RadarRemotoService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Service entry point; ServiceBase.Run blocks while the service control manager drives
        /// OnStart and OnStop.
        /// </summary>
        static void Main()
        {
            // Remote callers receive generic errors; full exception details stay local.
            RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.RemoteOnly;
            ServiceBase.Run(new RadarRemotoService());
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoLog = true;
            this.ServiceName = "Radar Remoto";
            this.configFileWatcher = new FileSystemWatcher(RadarInstalacao.DiretorioMensagem, "wk.radar.remoting.config");
            this.configFileWatcher.Changed += new FileSystemEventHandler(this.OnConfigFileChanged);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set things in motion so your service can do its work.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            // The watcher raises Changed only after this; ServerConfigure then loads the current
            // file once at start.
            this.configFileWatcher.EnableRaisingEvents = true;
            RadarRemotingConfiguration.ServerConfigure();
            // The timers start in their constructors, but their first tick comes 60 seconds later,
            // after the handlers below are attached.
            IniciarTimerFPService();
            IniciarTimerLoteService();
            IniciarTimerPNService();
            this.IniciarTimerPNAvisos();
        }

        /// <summary>
        /// Full path of the module's service executable, built from the module directory. Any
        /// module other than the two handled gives an empty string, which Process.Start cannot
        /// launch.
        /// </summary>
        private string GetCaminhoProcesso(Modulo modulo)
        {
            switch (modulo)
            {
                case Modulo.Winthor_PainelNutricao:
                    return Path.Combine(RadarInstalacao.GetDiretorioModulo(Modulo.Winthor_PainelNutricao), "PNService.exe");
                case Modulo.Winthor_FarmaciaPopular:
                    return Path.Combine(RadarInstalacao.GetDiretorioModulo(Modulo.Winthor_FarmaciaPopular), "FPService.exe");
                default:
                    return string.Empty;
            }
        }

        #region FPService

        private void IniciarTimerFPService()
        {
            fpServiceTimer = new TimerService(TipoConfiguracao.FPService);
            fpServiceTimer.OnExecutarService += ExecutarFPService;
        }

        private void IniciarTimerLoteService()
        {
            loteServiceTimer = new TimerService(TipoConfiguracao.LoteService);
            loteServiceTimer.OnExecutarService += ExecutarLoteService;
        }

        /// <summary>
        /// FPService and LoteService both launch the FarmaciaPopular executable and differ only in
        /// the switch, "-rrs" or "-ltps". Launch errors are discarded, so a failed start never
        /// leaves the timer callback as an exception.
        /// </summary>
        private void ExecutarFPService()
        {
            try
            {
                Process.Start(GetCaminhoProcesso(Modulo.Winthor_FarmaciaPopular), "-rrs");
            }
            catch (System.Exception)
            {
            }
        }

        private void ExecutarLoteService()
        {
            try
            {
                Process.Start(GetCaminhoProcesso(Modulo.Winthor_FarmaciaPopular), "-ltps");
            }
            catch (System.Exception)
            {
            }
        }

        #endregion

        #region PNService

        private void IniciarTimerPNService()
        {
            pnServiceTimer = new TimerService(TipoConfiguracao.PNService);
            pnServiceTimer.OnExecutarService += ExecutarPNService;
        }

        private void IniciarTimerPNAvisos()
        {
            pnAvisosTimer = new TimerService(TipoConfiguracao.AVISOCONSUMO);
            pnAvisosTimer.OnExecutarService += ExecutarPNAvisos;
        }

        /// <summary>
        /// Executa o serviço do módulo Painel de Nutrição
        /// </summary>
        public void ExecutarPNService()
        {
            try
            {
                // The PainelNutricao executable gets "-rrs", the same switch FPService uses, on
                // the PNService schedule.
                Process.Start(GetCaminhoProcesso(Modulo.Winthor_PainelNutricao), "-rrs");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Executa o serviço do módulo Painel de Nutrição para envio de Avisos
        /// </summary>
        public void ExecutarPNAvisos()
        {
            try
            {
                // Same executable with "-cav", on the schedule set by the AVISOCONSUMO
                // configuration.
                Process.Start(GetCaminhoProcesso(Modulo.Winthor_PainelNutricao), "-cav");
            }
            catch (System.Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Kills each running process with the given name whose executable path matches the
        /// module's path, compared case-insensitively, so same-named processes from other folders
        /// keep running. A failing Kill is ignored.
        /// </summary>
        private void FinalizaProcesso(Modulo modulo, string processo)
        {
            foreach (Process proc in Process.GetProcessesByName(processo))
            {
                if (proc.MainModule.FileName.Equals(GetCaminhoProcesso(modulo), System.StringComparison.InvariantCultureIgnoreCase))
                {
                    try
                    {
                        proc.Kill();
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

        }

        /// <summary>
        /// Stop this service.
        /// </summary>
        protected override void OnStop()
        {
            // Disabling the watcher stops any further reconfiguration, and stopping each timer
            // ends its ticks and its task launches.
            this.configFileWatcher.EnableRaisingEvents = false;
            fpServiceTimer.Stop();
            loteServiceTimer.Stop();
            pnServiceTimer.Stop();
            pnAvisosTimer.Stop();
        }

        /// <summary>
        /// Runs on a watcher thread; logs the changed path and applies the server remoting
        /// configuration again. A single save can raise Changed more than once, so this can run
        /// several times.
        /// </summary>
        private void OnConfigFileChanged(object sender, FileSystemEventArgs e)
        {
            RadarRemotingConfiguration.WriteLog(string.Format("Arquivo de configuração remota alterado. ({0})", e.FullPath), EventLogEntryType.Information);
            RadarRemotingConfiguration.ServerConfigure();
        }
    }
}
