namespace WK.Remoting
{
    using System;

    /// <summary>How a task on another thread tells its progress window what it does and that it ended.</summary>
    public class RemoteEventHandler
    {
        private readonly Action<string> progresso;
        private readonly Action finaliza;

        public RemoteEventHandler(Action<string> progresso, Action finaliza)
        {
            this.progresso = progresso;
            this.finaliza = finaliza;
        }

        public void Progresso(string descricao) => progresso?.Invoke(descricao);

        public void Finaliza() => finaliza?.Invoke();

        /// <summary>As a handler of RemoteEvent: a progress ended (aborted, or none) finishes, any other is shown.</summary>
        public static implicit operator Action<object>(RemoteEventHandler handler)
        {
            if (handler == null)
                return null;
            return args =>
            {
                var progresso = args as ProgressBarEventArgs;
                if (args == null || (progresso != null && progresso.Abortado))
                    handler.Finaliza();
                else
                    handler.Progresso(args.ToString());
            };
        }
    }
}
