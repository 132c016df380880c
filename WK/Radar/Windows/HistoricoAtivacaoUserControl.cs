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
    /// and inactivation dates editable (a new record starts active today), in one row.
    /// </summary>
    public class HistoricoAtivacaoUserControl : UserControl
    {
        private readonly ComboBox historicosComboBox = new ComboBox { Left = 400, Top = 1, Width = 230, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DataTextBox ativacaoDataTextBox = new DataTextBox { Left = 90, Top = 1, Width = 80 };
        private readonly Label inativacaoLabel = new Label { Text = "Inativação:", Left = 185, Top = 4, AutoSize = true };
        private readonly DataTextBox inativacaoDataTextBox = new DataTextBox { Left = 260, Top = 1, Width = 80 };
        private List<HistoricoAtivacao> historicos = new List<HistoricoAtivacao>();

        public HistoricoAtivacaoUserControl()
        {
            Height = 24;
            Controls.Add(new Label { Text = "Ativação:", Left = 3, Top = 4, AutoSize = true });
            var anterioresLabel = new Label { Text = "Anteriores:", Left = 350, Top = 4, AutoSize = true };
            Controls.Add(anterioresLabel);
            historicosComboBox.Left = anterioresLabel.Left + anterioresLabel.PreferredWidth + 6;
            Controls.AddRange(new Control[] { ativacaoDataTextBox, inativacaoLabel, inativacaoDataTextBox, historicosComboBox });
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
                inativacaoLabel.Left = value + 95;
                inativacaoDataTextBox.Left = value + 170;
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
