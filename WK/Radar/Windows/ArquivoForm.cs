/*
 * Collects a file path, lets a file dialog supplied by CriaDialogo browse for it, and on OK runs
 * Executa. When Executa succeeds, its message is shown and the dialog closes with OK. For the
 * error kinds it catches, the message is shown and the dialog stays open for another try.
 */
namespace WK.Radar.Windows
{
    using System.Drawing;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>Base of the import and export dialogs: a file, and OK to run the function on it.</summary>
    public abstract class ArquivoForm : BaseForm
    {
        private readonly TextBox arquivoTextBox = new TextBox { Location = new Point(12, 30), Size = new Size(330, 20) };

        protected ArquivoForm()
        {
            ClientSize = new Size(384, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            var procurarButton = new WKButton { Text = "...", Location = new Point(346, 29), Size = new Size(26, 22) };
            // OK has no DialogResult, so pressing it runs Confirma without closing; only a
            // successful run sets DialogResult and closes the dialog.
            var okButton = new WKButton { Text = "OK", Location = new Point(216, 66), Size = new Size(75, 23) };
            var cancelarButton = new WKButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(297, 66), Size = new Size(75, 23) };
            Controls.AddRange(new Control[] { new Label { Text = "Arquivo:", Location = new Point(12, 12), AutoSize = true }, arquivoTextBox, procurarButton, okButton, cancelarButton });
            AcceptButton = okButton;
            CancelButton = cancelarButton;
            procurarButton.Click += (s, e) => Procura();
            okButton.Click += (s, e) => Confirma();
        }

        public Modulo Modulo { get; set; }

        /// <summary>The function's name, such as "PisoEstadualExp".</summary>
        public string Funcao { get; set; }

        /// <summary>The form whose records are exported or imported.</summary>
        public Control Controle { get; set; }

        public string Arquivo
        {
            // Trimmed, so a path of only spaces counts as empty.
            get { return arquivoTextBox.Text.Trim(); }
            set { arquivoTextBox.Text = value; }
        }

        protected abstract FileDialog CriaDialogo();

        private void Procura()
        {
            using (var dialogo = CriaDialogo())
            {
                // The filter and the starting name are set on every browse, replacing whatever
                // CriaDialogo set.
                dialogo.Filter = "Arquivos de dados (*.json)|*.json|Todos os arquivos (*.*)|*.*";
                dialogo.FileName = Arquivo;
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                    Arquivo = dialogo.FileName;
            }
        }

        private void Confirma()
        {
            // An empty path is refused before Executa runs, and the dialog stays open.
            if (Arquivo.Length == 0)
            {
                MessageBox("O arquivo deve ser informado.", MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                return;
            }
            // Consistency, file-access, permission and JSON errors are shown as messages and keep
            // the dialog open; other exceptions pass up to the caller.
            try
            {
                MessageBox(Executa(), MessageBoxIcon.Information, MessageBoxButtons.OK);
                DialogResult = DialogResult.OK;
            }
            catch (System.Exception ex) when (ex is WKConsistenciaException || ex is System.IO.IOException || ex is System.UnauthorizedAccessException || ex is Newtonsoft.Json.JsonException)
            {
                MessageBox(ex.Message, MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
            }
        }

        /// <summary>Runs the function on the file and tells what it did.</summary>
        protected abstract string Executa();
    }
}
