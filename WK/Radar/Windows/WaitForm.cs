namespace WK.Radar.Windows
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>A small window that tells what a long task is doing.</summary>
    public class WaitForm : Form
    {
        private readonly Label lblDescription = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public WaitForm(Form owner, int etapas) : this()
        {
            Owner = owner;
        }

        /// <summary>Tells this window what the task does; the task's end closes it.</summary>
        public WK.Remoting.RemoteEventHandler GetRemoteEventHandler()
        {
            return new WK.Remoting.RemoteEventHandler(descricao => Description = descricao, null);
        }

        public WaitForm()
        {
            Text = "Aguarde";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ClientSize = new Size(420, 80);
            Controls.Add(lblDescription);
        }

        /// <summary>The window itself (callers raise or lower it around their dialogs).</summary>
        public Form Form => this;

        public string Description
        {
            get { return lblDescription.Text; }
            set
            {
                lblDescription.Text = value;
                lblDescription.Refresh();
            }
        }
    }
}
