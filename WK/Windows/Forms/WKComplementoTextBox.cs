namespace WK.Windows.Forms
{
    /// <summary>A free text box (a description), with the help its F1 opens.</summary>
    public class WKComplementoTextBox : WKTextBox
    {
        public string Descricao { get; set; }

        public string DiretorioAjuda { get; set; }

        public string ContextHelpFileName { get; set; }

        public bool GeneroMasculino { get; set; }
    }
}
