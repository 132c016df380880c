namespace WK.Windows.Forms
{
    using System;
    using System.ComponentModel;

    /// <summary>An action that menu items, buttons and toolbar buttons run; disabling it disables them.</summary>
    public class Command : Component
    {
        private bool enabled = true;

        public Command()
        {
        }

        public Command(IContainer container) : this()
        {
            container?.Add(this);
        }

        public string Description { get; set; }

        public string ToolTipText { get; set; }

        /// <summary>Only runs while a record is being altered, not in inclusion.</summary>
        public bool UpdateOnly { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                    return;
                enabled = value;
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CommandExecute;

        public event EventHandler EnabledChanged;

        /// <summary>Raised when the commands are brought up to date, to let the form decide whether this one may run.</summary>
        public event CommandUpdateEventHandler CommandUpdate;

        /// <summary>Enables the command as the rule given says, unless the form's CommandUpdate decides otherwise.</summary>
        public void Update(bool enabled)
        {
            var e = new CommandUpdateEventArgs(enabled);
            CommandUpdate?.Invoke(this, e);
            Enabled = e.Enabled;
        }

        internal bool TemCommandUpdate => CommandUpdate != null;

        public void Execute()
        {
            if (Enabled)
                CommandExecute?.Invoke(this, EventArgs.Empty);
        }
    }
}
