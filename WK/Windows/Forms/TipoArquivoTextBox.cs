namespace WK.Windows.Forms
{
    /// <summary>What an ArquivoTextBox chooses: a file to open, a file to write or a folder to write into.</summary>
    public enum TipoArquivoTextBox
    {
        ImportarArquivos,
        ExportarArquivos,
        ExportarPasta,
    }
}
