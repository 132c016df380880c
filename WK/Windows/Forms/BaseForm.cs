namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>The suite's base form: messages carry the program's title.</summary>
    public class BaseForm : Form
    {
        private static string Titulo => WinApp.Current?.Titulo ?? string.Empty;

        /// <summary>The command line that hands a value to another program of the suite ("/T:value"), with the open company ("/E:code").</summary>
        public static string GetParametros<T>(string parametro, T valor)
        {
            var empresa = WK.Radar.RadarInstance.EmpresaAtual;
            return (empresa == null ? string.Empty : "/E:" + empresa.Codigo + " ") + string.Format("\"/{0}:{1}\"", parametro, valor);
        }

        public DialogResult MessageBox(string text)
        {
            return MessageBox(text, Titulo, MessageBoxIcon.Information, MessageBoxButtons.OK);
        }

        public DialogResult MessageBox(string text, MessageBoxIcon icon)
        {
            return MessageBox(text, Titulo, icon, MessageBoxButtons.OK);
        }

        public DialogResult MessageBox(string text, string caption, MessageBoxIcon icon)
        {
            return MessageBox(text, caption, icon, MessageBoxButtons.OK);
        }

        public DialogResult MessageBox(string text, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            return MessageBox(text, Titulo, icon, buttons);
        }

        public DialogResult MessageBox(string text, string caption, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            return System.Windows.Forms.MessageBox.Show(this, text, caption, buttons, icon);
        }
    }
}
