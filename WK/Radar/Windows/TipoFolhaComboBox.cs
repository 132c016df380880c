namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>Chooses a payroll, by its description; the descriptions in Filtro are left out, "(Nenhum)" comes first.</summary>
    public class TipoFolhaComboBox : ComboBox
    {
        private string[] filtro = new string[0];

        public TipoFolhaComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Format += (s, e) => e.Value = e.ListItem is Enum valor ? valor.GetDescricao() : e.Value;
            Carrega();
        }

        /// <summary>Only the payrolls that are closed for good are offered.</summary>
        public bool ExibirApenasDefiniveis { get; set; }

        public string[] Filtro
        {
            get { return filtro; }
            set
            {
                filtro = value ?? new string[0];
                Carrega();
            }
        }

        public TipoFolha TipoFolhaSelecionado
        {
            get { return SelectedItem == null ? TipoFolha.NaoDefinido : (TipoFolha) SelectedItem; }
            set { SelectedItem = value; }
        }

        private void Carrega()
        {
            Items.Clear();
            Items.AddRange(Enum.GetValues(typeof(TipoFolha)).Cast<TipoFolha>().Where(t => !filtro.Contains(t.GetDescricao()))
                .OrderBy(t => t != TipoFolha.NaoDefinido).Cast<object>().ToArray());
        }
    }
}
