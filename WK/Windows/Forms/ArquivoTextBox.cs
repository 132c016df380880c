namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>A path box; F4 chooses the file or folder (by Tipo) in a dialog.</summary>
    public class ArquivoTextBox : WKTextBox
    {
        public TipoArquivoTextBox Tipo { get; set; }

        public bool CheckFileExists { get; set; } = true;

        public string ArquivoFilter { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.F4)
                return;
            if (Tipo == TipoArquivoTextBox.ExportarPasta)
            {
                using (var dialogo = new FolderBrowserDialog { SelectedPath = Text })
                    if (dialogo.ShowDialog(this) == DialogResult.OK)
                        Text = dialogo.SelectedPath;
                return;
            }
            using (FileDialog dialogo = Tipo == TipoArquivoTextBox.ExportarArquivos ? (FileDialog) new SaveFileDialog() : new OpenFileDialog())
            {
                dialogo.CheckFileExists = CheckFileExists;
                dialogo.Filter = ArquivoFilter ?? string.Empty;
                dialogo.FileName = Text;
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                    Text = dialogo.FileName;
            }
        }
    }
}
