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
        public void Atualiza()
        {
            if (CommandUpdate == null)
                return;
            var e = new CommandUpdateEventArgs(Enabled) { Checked = Checked };
            CommandUpdate(this, e);
            Enabled = e.Enabled;
            Checked = e.Checked;
        }

        public void Execute()
        {
            if (Enabled)
                CommandExecute?.Invoke(this, EventArgs.Empty);
        }
    }
}
