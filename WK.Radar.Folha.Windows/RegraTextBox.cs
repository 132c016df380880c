namespace WK.Radar.Folha.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Objetos;

    /// <summary>Chooses a payroll item's calculation rule among the open company's rules; Regra is its class name.</summary>
    public class RegraTextBox : ComboBox
    {
        public RegraTextBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items.Add(string.Empty);
            if (RadarInstance.TemEmpresaAberta)
                Items.AddRange(new RegraBiz(RadarInstance.EmpresaAtual).Busca().ToArray());
            SelectedIndexChanged += (s, e) => RegistroChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raised when another rule is chosen or shown.</summary>
        public event EventHandler RegistroChanged;

        public RegraDescricao RegraSelecionada => SelectedItem as RegraDescricao;

        public string Regra
        {
            get { return RegraSelecionada?.Id.ClassName ?? string.Empty; }
            set { SelectedItem = Items.OfType<RegraDescricao>().FirstOrDefault(r => r.Id.ClassName == value) ?? (object) string.Empty; }
        }
    }
}
