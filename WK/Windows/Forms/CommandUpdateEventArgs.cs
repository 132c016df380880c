namespace WK.Windows.Forms
{
    using System;

    /// <summary>Asks a command's owner whether it may run now (Enabled).</summary>
    public class CommandUpdateEventArgs : EventArgs
    {
        public CommandUpdateEventArgs(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; set; }

        /// <summary>Whether the command shows as on (a checked menu item, a pushed button).</summary>
        public bool Checked { get; set; }
    }
}
