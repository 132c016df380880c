namespace WK.RadarRemotoService
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using System.Xml.Linq;
    using WK.Radar;

    /// <summary>
    /// The Radar remoting server and its clients, set up from wk.radar.remoting.config in
    /// RadarInstalacao.DiretorioMensagem (a .NET remoting file naming one channel on this machine).
    /// </summary>
    public static class RadarRemotingConfiguration
    {
        public const string Arquivo = "wk.radar.remoting.config";

        private static readonly List<IChannel> canais = new List<IChannel>();

        /// <summary>The server's address, "tcp://127.0.0.1:port/", as InitRemoting last read it.</summary>
        public static string Servidor { get; private set; }

        private static string CaminhoArquivo => Path.Combine(RadarInstalacao.DiretorioMensagem, Arquivo);

        /// <summary>Client side: reads the server's channel and port from the file; each call reads it anew.</summary>
        public static void InitRemoting()
        {
            var canal = XDocument.Load(CaminhoArquivo).Descendants("channel").First();
            Servidor = string.Format("{0}://127.0.0.1:{1}/", (string) canal.Attribute("ref"), (string) canal.Attribute("port"));
        }

        /// <summary>
        /// Server side: drops the channels of the previous call, registers those the file names and
        /// serves ConfiguracoesAvisoVencimento on them. Failures are logged.
        /// </summary>
        public static void ServerConfigure()
        {
            lock (canais)
            {
                try
                {
                    foreach (IChannel canal in canais)
                    {
                        (canal as IChannelReceiver)?.StopListening(null);
                        ChannelServices.UnregisterChannel(canal);
                    }
                    canais.Clear();
                    var anteriores = ChannelServices.RegisteredChannels;
                    RemotingConfiguration.Configure(CaminhoArquivo, false);
                    canais.AddRange(ChannelServices.RegisteredChannels.Except(anteriores));
                    if (!RemotingConfiguration.GetRegisteredWellKnownServiceTypes().Any(t => t.ObjectUri == ConfiguracoesAvisoVencimento.Uri))
                        RemotingConfiguration.RegisterWellKnownServiceType(typeof(ConfiguracoesAvisoVencimento), ConfiguracoesAvisoVencimento.Uri, WellKnownObjectMode.Singleton);
                    InitRemoting();
                    WriteLog("Servidor remoto configurado em " + Servidor, EventLogEntryType.Information);
                }
                catch (Exception ex)
                {
                    WriteLog("Erro ao configurar o servidor remoto: " + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>Writes to the event log under the source "RadarRemoto"; logging errors are swallowed.</summary>
        public static void WriteLog(string log, EventLogEntryType entryType)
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
