namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>
    /// The activation history of a record: its earlier periods listed, the current one's activation
    /// and inactivation dates editable (a new record starts active today).
    /// </summary>
    public class HistoricoAtivacaoUserControl : UserControl
    {
        private readonly ListBox historicosListBox = new ListBox { Left = 3, Top = 56, Width = 300, Height = 80 };
        private readonly DataTextBox ativacaoDataTextBox = new DataTextBox { Left = 90, Top = 3, Width = 80 };
        private readonly DataTextBox inativacaoDataTextBox = new DataTextBox { Left = 90, Top = 29, Width = 80 };

        public HistoricoAtivacaoUserControl()
        {
            Controls.Add(new Label { Text = "Ativação:", Left = 3, Top = 6, AutoSize = true });
            Controls.Add(new Label { Text = "Inativação:", Left = 3, Top = 32, AutoSize = true });
            Controls.AddRange(new Control[] { ativacaoDataTextBox, inativacaoDataTextBox, historicosListBox });
        }

        public void SetHistoricos(IHistoricoAtivacao registro)
        {
            var historicos = registro.Historicos;
            historicosListBox.Items.Clear();
            foreach (var h in historicos.Take(Math.Max(0, historicos.Count - 1)))
                historicosListBox.Items.Add(h.Ativacao.ToString("dd/MM/yyyy") + " a " + h.Inativacao.ToString("dd/MM/yyyy"));
            var atual = historicos.LastOrDefault();
            ativacaoDataTextBox.Data = atual == null ? DateTime.Today : atual.Ativacao;
            inativacaoDataTextBox.Data = atual == null ? DateTime.MinValue : atual.Inativacao;
        }

        public DateTime GetDataAtivacao() => ativacaoDataTextBox.Data;

        public DateTime GetDataInativacao() => inativacaoDataTextBox.Data;
    }
}
