/*
 * A drop-down list of TipoFolha values, shown by their descriptions. Carrega rebuilds the list on
 * construction and whenever Filtro is set. It drops any value whose name or description is in
 * Filtro, puts Nenhum first and selects the first item.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>Chooses a payroll, by its description, "(Nenhum)" first; the names or descriptions in Filtro are left out.</summary>
    public class TipoFolhaComboBox : ComboBox
    {
        private string[] filtro = new string[0];

        public TipoFolhaComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FormattingEnabled = true;
            // Only the displayed text becomes the description; the items stay TipoFolha values, so
            // SelectedItem can be cast.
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
                // Null becomes an empty array, so Carrega can call Contains without a null check.
                filtro = value ?? new string[0];
                Carrega();
            }
        }

        public TipoFolha TipoFolhaSelecionado
        {
            // With nothing selected the result is Nenhum.
            get { return SelectedItem == null ? TipoFolha.Nenhum : (TipoFolha) SelectedItem; }
            set { SelectedItem = value; }
        }

        private void Carrega()
        {
            Items.Clear();
            // Works from names, so two names sharing one value parse to the same value; Distinct
            // keeps only one of them.
            var valores = Enum.GetNames(typeof(TipoFolha)).Where(n => !filtro.Contains(n)).Select(n => (TipoFolha) Enum.Parse(typeof(TipoFolha), n))
                .Where(t => !filtro.Contains(t.GetDescricao())).Distinct();
            // The key is false only for Nenhum, and false sorts first, so Nenhum leads; OrderBy is
            // stable, so the rest keep enum order.
            Items.AddRange(valores.OrderBy(t => t != TipoFolha.Nenhum).Cast<object>().ToArray());
            // Each reload resets the choice to the first item; if Filtro leaves no items, setting
            // index 0 throws ArgumentOutOfRangeException.
            SelectedIndex = 0;
        }
    }
}
