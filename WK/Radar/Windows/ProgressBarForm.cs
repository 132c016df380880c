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
        private readonly Button cancelarButton = new Button { Text = "Cancelar", Dock = DockStyle.Bottom, Visible = false };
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
            Controls.Add(cancelarButton);
            cancelarButton.Click += OnCancelar;
            Controls.Add(descricaoLabel);
        }

        /// <summary>What the task is given to report its progress with.</summary>
        public ParametrosProgressBar ParametrosProgressBar { get; set; }

        /// <summary>Ends the task of the handler, which closes its window.</summary>
        public static void FinalizaProcesso(RemoteEventHandler handler) => handler?.Finaliza();

        /// <summary>The window offers a Cancelar button, which raises Abortou and closes it.</summary>
        public bool FormPodeAbortar
        {
            get { return cancelarButton.Visible; }
            set
            {
                cancelarButton.Visible = value;
                ClientSize = new Size(400, value ? 90 : 60);
            }
        }

        public event System.EventHandler Abortou;

        private void OnCancelar(object sender, System.EventArgs e)
        {
            Abortou?.Invoke(this, System.EventArgs.Empty);
            Close();
        }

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
                {
                    // On the window's own thread (a handler the task's end runs there) it is done at
                    // once, before any dialog that handler opens over it.
                    if (InvokeRequired)
                        BeginInvoke(acao);
                    else
                        acao();
                }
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
