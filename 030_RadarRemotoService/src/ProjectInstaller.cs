/*
 * Installer found through RunInstaller that registers the "Radar Remoto" Windows service to start
 * automatically under the LocalSystem account.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.ServiceProcess;

namespace RadarRemotoService
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private ServiceProcessInstaller serviceProcessInstaller;
        private ServiceInstaller serviceInstaller;

        public ProjectInstaller()
        {
            // This call is required by the Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            serviceProcessInstaller = new ServiceProcessInstaller();
            serviceInstaller = new ServiceInstaller();

            // 
            // serviceProcessInstaller
            // 
            serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
            serviceProcessInstaller.Password = null;
            serviceProcessInstaller.Username = null;
            // 
            // serviceInstaller
            // 
            serviceInstaller.StartType = ServiceStartMode.Automatic;
            serviceInstaller.DisplayName = "Radar Remoto";
            serviceInstaller.ServiceName = "Radar Remoto";

            this.Installers.AddRange(new Installer[] { this.serviceProcessInstaller, this.serviceInstaller });

        }

        private static void WriteLog(string log)
        {
            WriteLog(log, EventLogEntryType.Information);
        }

        /// <summary>
        /// Writes to the event log under the source "RadarRemoto", creating that source in the
        /// "AldeBex" log when it does not exist yet; any exception is swallowed.
        /// </summary>
        private static void WriteLog(string log, EventLogEntryType entryType)
        {
            try
            {
                if (!EventLog.SourceExists("RadarRemoto"))
                    EventLog.CreateEventSource("RadarRemoto", "AldeBex");
                EventLog.WriteEntry("RadarRemoto", log, entryType);
            }
            catch
            {
            }
        }

    }
}
