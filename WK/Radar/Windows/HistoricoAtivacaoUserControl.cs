namespace WK.Radar.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// The activation history of a record: its earlier periods listed, the current one's activation
    /// and inactivation dates editable (a new record starts active today), in one row, or in rows where the
    /// width given is narrower (OnLayout).
    /// </summary>
    public class HistoricoAtivacaoUserControl : UserControl
    {
        private readonly ComboBox historicosComboBox = new ComboBox { Width = 230, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DataTextBox ativacaoDataTextBox = new DataTextBox { Left = 90, Top = 1, Width = 80 };
        private readonly Label inativacaoLabel = new Label { Text = "Inativação:", AutoSize = true };
        private readonly DataTextBox inativacaoDataTextBox = new DataTextBox { Width = 80 };
        private readonly Label anterioresLabel = new Label { Text = "Anteriores:", AutoSize = true };
        private List<HistoricoAtivacao> historicos = new List<HistoricoAtivacao>();

        public HistoricoAtivacaoUserControl()
        {
            Height = 24;
            Controls.Add(new Label { Text = "Ativação:", Left = 3, Top = 4, AutoSize = true });
            Controls.AddRange(new Control[] { anterioresLabel, ativacaoDataTextBox, inativacaoLabel, inativacaoDataTextBox, historicosComboBox });
        }

        /// <summary>
        /// Inativação and Anteriores follow on the row, each box after its measured label; one that would
        /// pass the width given goes on the next row, where the height given has room, its box under the
        /// activation's (014's Histórico tab gives 320 x 100).
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int top = 1, direita = ativacaoDataTextBox.Right;
            foreach (var par in new[] { new Control[] { inativacaoLabel, inativacaoDataTextBox }, new Control[] { anterioresLabel, historicosComboBox } })
            {
                int rotulo = direita + 15, caixa = rotulo + ((Label) par[0]).PreferredWidth + 6;
                if (caixa + par[1].Width > Width && top + 26 + par[1].Height <= Height)
                {
                    top += 26;
                    rotulo = 3;
                    caixa = TextBoxLocation;
                }
                par[0].Location = new System.Drawing.Point(rotulo, top + 3);
                par[1].Location = new System.Drawing.Point(caixa, top);
                direita = par[1].Right;
            }
        }

        public void SetHistoricos(IHistoricoAtivacao registro)
        {
            historicos = registro.Historicos.ToList();
            historicosComboBox.Items.Clear();
            foreach (var h in historicos.Take(Math.Max(0, historicos.Count - 1)))
                historicosComboBox.Items.Add(h.Ativacao.ToString("dd/MM/yyyy") + " a " + h.Inativacao.ToString("dd/MM/yyyy"));
            var atual = historicos.LastOrDefault();
            ativacaoDataTextBox.Data = atual == null ? DateTime.Today : atual.Ativacao;
            inativacaoDataTextBox.Data = atual == null ? DateTime.MinValue : atual.Inativacao;
        }

        /// <summary>The left position of the date boxes.</summary>
        public int TextBoxLocation
        {
            get { return ativacaoDataTextBox.Left; }
            set
            {
                ativacaoDataTextBox.Left = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// The periods as last shown, copies, the current one last: the record's SetEstado then changes it or,
        /// for a later activation after its inactivation, opens a new one (GetDataAtivacao, GetDataInativacao).
        /// </summary>
        public List<HistoricoAtivacao> GetHistoricos() => historicos.Select(h => new HistoricoAtivacao { Ativacao = h.Ativacao, Inativacao = h.Inativacao }).ToList();

        public DateTime GetDataAtivacao() => ativacaoDataTextBox.Data;

        public DateTime GetDataInativacao() => inativacaoDataTextBox.Data;
    }
}
