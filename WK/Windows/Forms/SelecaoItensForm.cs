namespace WK.Windows.Forms
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>The F4 list of a multiple-choice box: each item with a check box; OK keeps the checked ones.</summary>
    public class SelecaoItensForm : BaseForm
    {
        private readonly CheckedListBox lista = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public SelecaoItensForm(string[] textos, bool[] marcados)
        {
            Text = "Seleção";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 260);
            for (int i = 0; i < textos.Length; i++)
                lista.Items.Add(textos[i], marcados[i]);
            var ok = new WKButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            AcceptButton = ok;
            Controls.Add(lista);
            Controls.Add(ok);
        }

        public bool[] Marcados => Enumerable.Range(0, lista.Items.Count).Select(lista.GetItemChecked).ToArray();
    }
}
