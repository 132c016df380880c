namespace WK.Radar.Folha.Objetos
{
    using System;
    using WK.Remoting;

    /// <summary>How a benefit calculation reports its progress: the handler it tells, and the progress it tells.</summary>
    public class ParametrosBeneficio
    {
        public ParametrosBeneficio(RemoteEventHandler progressBarHandler)
        {
            ProgressBarHandler = progressBarHandler;
            ProgressEventArgs = new ProgressBarEventArgs(0);
        }

        public Action<object> ProgressBarHandler { get; set; }

        public ProgressBarEventArgs ProgressEventArgs { get; set; }
    }
}
