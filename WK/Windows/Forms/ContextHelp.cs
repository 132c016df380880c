namespace WK.Windows.Forms
{
    /// <summary>Where a form's help is read from: the folder and the file of its context help.</summary>
    public class ContextHelp
    {
        public string HelpPath { get; set; }

        public string ContextHelpFileName { get; set; }
    }
}
