namespace WK.Radar.Windows
{
    using System.Drawing;
    using System.Windows.Forms;
    using WK.Remoting;

    /// <summary>A modal window that shows while a task runs on another thread; the task closes it through its handler.</summary>
    public class ProgressBarForm : Form
    {
        private readonly Label descricaoLabel = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter };
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top, Style = ProgressBarStyle.Marquee };
        private readonly object trava = new object();
        private bool finalizado;

        public ProgressBarForm()
        {
            Text = "Aguarde";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ClientSize = new Size(400, 60);
            Controls.Add(progressBar);
            Controls.Add(descricaoLabel);
        }

        /// <summary>Whether the user may abort the task (this window offers no abort).</summary>
        public bool FormPodeAbortar { get; set; }

        /// <summary>What the task is given to report its progress with.</summary>
        public ParametrosProgressBar ParametrosProgressBar { get; set; }
        /// <summary>Ends the task of the handler, which closes its window.</summary>
        public static void FinalizaProcesso(RemoteEventHandler handler) => handler?.Finaliza();

        public RemoteEventHandler GetRemoteEventHandler()
        {
            return new RemoteEventHandler(descricao => Executa(() => descricaoLabel.Text = descricao), () =>
            {
                lock (trava)
                    finalizado = true;
                Executa(Fecha);
            });
        }

        private void Executa(MethodInvoker acao)
        {
            lock (trava)
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke(acao);
        }

        /// <summary>Ends the dialog (a modal loop ends by its result) or closes the window.</summary>
        private void Fecha()
        {
            if (Modal)
                DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Under Mono a close posted while the dialog is still opening can be lost, so once loaded
        /// the window also looks every 50 ms whether the task ended.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            var relogio = new Timer { Interval = 50 };
            relogio.Tick += (s, a) =>
            {
                lock (trava)
                    if (!finalizado)
                        return;
                relogio.Dispose();
                Fecha();
            };
            relogio.Start();
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            lock (trava)
                if (finalizado)
                    BeginInvoke((MethodInvoker) Fecha);
        }
    }
}
