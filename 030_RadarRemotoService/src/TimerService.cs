using System;
using System.Timers;
using WK.RadarRemotoService;

namespace RadarRemotoService
{
    /// <summary>
    /// Checks every 60 s whether the configured hour and minute have been reached since the
    /// previous check, using DateTimeHelper.Now, so a skipped or delayed tick still runs the task
    /// that day.
    /// </summary>
    public class TimerService : System.Timers.Timer
    {
        private readonly ConfiguracoesAvisoVencimentosBiz configuracoesBiz = new ConfiguracoesAvisoVencimentosBiz();

        public event ServiceHandler OnExecutarService;

        private readonly TipoConfiguracao tipo;

        private DateTime ultimaVerificacao;

        public TimerService(TipoConfiguracao tipoConfig)
        {
            DateTime inicio = DateTimeHelper.Now;
            ultimaVerificacao = inicio.Date.AddHours(inicio.Hour).AddMinutes(inicio.Minute).AddTicks(-1);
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
            // are used; the date is ignored, so the task runs daily.
            DateTime alvo = agora.Date.AddHours(horaBD.Hour).AddMinutes(horaBD.Minute);
            if (alvo > agora)
                alvo = alvo.AddDays(-1);
            DateTime anterior = ultimaVerificacao;
            ultimaVerificacao = agora;
            if (horaBD != DateTime.MinValue && alvo > anterior)
            {
                // Throws NullReferenceException if no handler is attached.
                OnExecutarService();
            }
        }

        public delegate void ServiceHandler();

    }
}
