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
    }
}
