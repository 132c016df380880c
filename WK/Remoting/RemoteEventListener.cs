namespace WK.Remoting
{
    using System;

    /// <summary>Receives the events a task raises and passes them to the handlers added to RemoteEvent.</summary>
    public class RemoteEventListener
    {
        public event Action<object> RemoteEvent;

        /// <summary>The handler the task is given: it raises RemoteEvent here.</summary>
        public RemoteEventHandler GetLocalRemoteEventHandler() => new RemoteEventHandler(d => RemoteEvent?.Invoke(d), () => RemoteEvent?.Invoke(null));
    }
}
