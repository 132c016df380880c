namespace WK.Windows.Forms
{
    using System;

    /// <summary>Asks the form whether a command may run now: it leaves or changes Enabled.</summary>
    public class CommandUpdateEventArgs : EventArgs
    {
        public CommandUpdateEventArgs(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; set; }
    }
}
