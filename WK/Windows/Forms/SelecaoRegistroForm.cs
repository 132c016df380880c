namespace WK.Windows.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>The F4 list of a box that picks one record: a line a record; OK or a double click picks the one selected, Esc picks none.</summary>
    public class SelecaoRegistroForm : BaseForm
    {
        private readonly ListBox lista = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public SelecaoRegistroForm(string[] linhas, int selecionada)
        {
            Text = "Seleção";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 260);
            lista.Items.AddRange(linhas);
            lista.SelectedIndex = selecionada;
            var ok = new WKButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            lista.DoubleClick += (s, e) => ok.PerformClick();
            lista.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            AcceptButton = ok;
            Controls.Add(lista);
            Controls.Add(ok);
        }

        /// <summary>The line picked (-1: none).</summary>
        public int Selecionada => lista.SelectedIndex;
    }
}
