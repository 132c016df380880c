/*
 * A small modal dialog that asks which file to write the employee export for one clock type to. It
 * proposes a path, lets the user browse for another, and closes with OK only when the box is not
 * blank. The caller reads the path back through Arquivo or GetFiltro.
 */
namespace WK.Radar.Ponto.Windows
{
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using WK.Radar.Ponto.Objetos;
    using WK.Windows.Forms;

    /// <summary>Asks for the file the clocks' employees are written to.</summary>
    public class ExportacaoREPBaseForm : BaseForm
    {
        /// <summary>
        /// The only input; Arquivo and GetFiltro both read it.
        /// </summary>
        private readonly TextBox arquivoTextBox = new TextBox { Left = 70, Top = 14, Width = 330 };

        public ExportacaoREPBaseForm(TipoExportacaoRep tipo)
        {
            // GetDescricao supplies the clock type's display text for the title.
            Text = "Exportação de Empregados - " + tipo.GetDescricao();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(450, 80);
            // The default name uses the enum member's name, not its description, and sits in the
            // installation's data folder.
            arquivoTextBox.Text = Path.Combine(RadarInstalacao.DiretorioDados, "Empregados" + tipo + ".txt");
            var procurarButton = new Button { Text = "...", Left = 405, Top = 13, Width = 30 };
            procurarButton.Click += (s, e) =>
            {
                // The dialog starts at the current path; cancelling it leaves the box unchanged.
                using (var dialogo = new SaveFileDialog { FileName = arquivoTextBox.Text })
                    if (dialogo.ShowDialog(this) == DialogResult.OK)
                        arquivoTextBox.Text = dialogo.FileName;
            };
            var okButton = new Button { Text = "OK", Left = 280, Top = 45, Width = 75 };
            okButton.Click += (s, e) =>
            {
                // A blank or whitespace-only path keeps the dialog open, because DialogResult is
                // not set.
                if (string.IsNullOrWhiteSpace(arquivoTextBox.Text))
                    MessageBox("O arquivo deve ser informado.");
                else
                    DialogResult = DialogResult.OK;
            };
            // Setting DialogResult on the button closes a modal form with Cancel, with no handler
            // needed.
            var cancelarButton = new Button { Text = "Cancelar", Left = 360, Top = 45, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Arquivo:", Left = 10, Top = 17, Width = 60 }, arquivoTextBox, procurarButton, okButton, cancelarButton });
            // Enter presses OK, so it goes through the same blank-path check, and Escape cancels.
            AcceptButton = okButton;
            CancelButton = cancelarButton;
        }

        /// <summary>
        /// The setter lets a caller propose a different path before the dialog is shown.
        /// </summary>
        public string Arquivo
        {
            get { return arquivoTextBox.Text; }
            set { arquivoTextBox.Text = value; }
        }

        /// <summary>
        /// The filter carries only the path as typed; whether the file can be written is not
        /// checked here.
        /// </summary>
        public FiltroExportacaoREP GetFiltro() => new FiltroExportacaoREP { Arquivo = Arquivo };
    }
}
