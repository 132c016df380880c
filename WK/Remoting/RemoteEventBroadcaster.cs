namespace WK.Remoting
{
    using System;

    /// <summary>Hands a task's progress to the handlers added to RemoteEvent, without letting a handler's fault stop the task.</summary>
    public class RemoteEventBroadcaster
    {
        public event Action<object> RemoteEvent;

        public void SafeInvokeRemoteEvent(object args)
        {
            try
            {
                RemoteEvent?.Invoke(args);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>A task whose steps are not seen here shows one step under way.</summary>
        public void SimulateProgress(ProgressBarEventArgs args) => SafeInvokeRemoteEvent(args);

        public void SimulateProgressKill(ProgressBarEventArgs args) => SafeInvokeRemoteEvent(args);
    }
}
