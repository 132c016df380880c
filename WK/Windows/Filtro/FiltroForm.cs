namespace WK.Windows.Filtro
{
    using System.Drawing;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>The filter window: a row per field, its caption and its controls; OK applies the filter.</summary>
    public class FiltroForm : BaseForm
    {
        private int linhas;
        private int coluna = 110;

        public FiltroForm(string titulo)
        {
            Text = titulo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            var ok = new WKButton { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            var cancelar = new WKButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            AcceptButton = ok;
            CancelButton = cancelar;
            ClientSize = new Size(360, 50);
            ok.Location = new Point(ClientSize.Width - 170, ClientSize.Height - 35);
            cancelar.Location = new Point(ClientSize.Width - 85, ClientSize.Height - 35);
            Controls.AddRange(new Control[] { ok, cancelar });
        }

        /// <summary>Adds a field's row; two controls are a range, shown "from a to".</summary>
        public void AdicionaLinha(string descricao, Control[] controles)
        {
            int y = 12 + linhas++ * 28;
            Height += 28;
            var rotulo = new Label { Text = descricao, Location = new Point(10, y + 3), AutoSize = true };
            Controls.Add(rotulo);
            int mais = rotulo.Left + rotulo.PreferredWidth + 8 - coluna;
            if (mais > 0)
            {
                // The boxes of every row start after the widest caption; the F4 boxes' buttons follow their boxes.
                foreach (Control controle in Controls)
                    if (controle.Left >= coluna && !(controle is IButtonControl))
                        controle.Left += mais;
                coluna += mais;
                Width += mais;
            }
            int x = coluna;
            for (int i = 0; i < controles.Length; i++)
            {
                if (i > 0)
                {
                    Controls.Add(new Label { Text = "a", Location = new Point(x, y + 3), AutoSize = true });
                    x += 20;
                }
                controles[i].Location = new Point(x, y);
                controles[i].Width = controles.Length == 1 ? 230 : 80;
                controles[i].TabIndex = Controls.Count;
                Controls.Add(controles[i]);
                x += controles[i].Width + 10;
            }
        }
    }
}
