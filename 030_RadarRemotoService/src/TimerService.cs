using System;
using System.Timers;
using WK.RadarRemotoService;

namespace RadarRemotoService
{
    /// <summary>
    /// Checks every 60 s whether the configured hour and minute equal the current ones from
    /// DateTimeHelper.Now. A skipped or delayed tick can miss that minute, and then the task does
    /// not run that day.
    /// </summary>
    public class TimerService : System.Timers.Timer
    {
        private readonly ConfiguracoesAvisoVencimentosBiz configuracoesBiz = new ConfiguracoesAvisoVencimentosBiz();

        public event ServiceHandler OnExecutarService;

        private readonly TipoConfiguracao tipo;

        public TimerService(TipoConfiguracao tipoConfig)
        {
            Interval = 60000;
            Enabled = true;
            AutoReset = true;
            Elapsed += TimerElapsed;
            tipo = tipoConfig;
            Start();
        }

        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Each tick makes a remote lookup; if it throws, the exception is raised on the timer
            // thread, where System.Timers.Timer swallows it.
            DateTime horaBD = configuracoesBiz.BuscaConfiguracao(tipo);
            DateTime agora = DateTimeHelper.Now;
            // MinValue means no time is configured, so the task never runs. Only hour and minute
            // are compared; the date is ignored, so the task runs daily.
            if (horaBD != DateTime.MinValue && horaBD.Hour == agora.Hour && horaBD.Minute == agora.Minute)
            {
                // Throws NullReferenceException if no handler is attached.
                OnExecutarService();
            }
        }

        public delegate void ServiceHandler();

    }
}
