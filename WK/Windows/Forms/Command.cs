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

        /// <summary>Shown as on: its menu items checked, its buttons pushed.</summary>
        public bool Checked
        {
            get { return marcado; }
            set
            {
                if (marcado == value)
                    return;
                marcado = value;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private bool marcado;

        public event EventHandler CheckedChanged;

        public event EventHandler CommandExecute;

        public event EventHandler EnabledChanged;

        /// <summary>Raised when the commands are brought up to date: its handler decides Enabled.</summary>
        public event CommandUpdateEventHandler CommandUpdate;

        /// <summary>Lets the CommandUpdate handler decide whether the command is enabled.</summary>
        public void Atualiza() => Atualiza(Enabled);

        /// <summary>
        /// Lets the CommandUpdate handler decide from enabled (the state without its rule) whether the
        /// command is enabled, setting it once; false where it has no handler (nothing is set).
        /// </summary>
        public bool Atualiza(bool enabled)
        {
            if (CommandUpdate == null)
                return false;
            var e = new CommandUpdateEventArgs(enabled) { Checked = Checked };
            CommandUpdate(this, e);
            Enabled = e.Enabled;
            Checked = e.Checked;
            return true;
        }

        public void Execute()
        {
            if (Enabled)
                CommandExecute?.Invoke(this, EventArgs.Empty);
        }
    }
}
