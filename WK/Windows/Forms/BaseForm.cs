namespace WK.Windows.Forms
{
    using System.Windows.Forms;

    /// <summary>The suite's base form: messages carry the program's title.</summary>
    public class BaseForm : Form
    {
        private static string Titulo => WinApp.Current?.Titulo ?? string.Empty;

        /// <summary>Program arguments from names and values given in turn.</summary>
        public static System.Collections.Generic.Dictionary<string, string> GetParametros(params string[] nomesValores)
        {
            var parametros = new System.Collections.Generic.Dictionary<string, string>();
            for (int i = 0; i + 1 < nomesValores.Length; i += 2)
                parametros[nomesValores[i]] = nomesValores[i + 1];
            return parametros;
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
