/*
 * A drop-down-only list of TEnum's values, minus those whose names are in Filtro; setting Filtro
 * rebuilds the list and selects the first item again.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>Chooses a value of the enum; the names in Filtro are left out of the list.</summary>
    public class EnumComboBox<TEnum> : ComboBox where TEnum : struct
    {
        private string[] filtro = new string[0];

        public EnumComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Carrega();
        }

        public string[] Filtro
        {
            get { return filtro; }
            set
            {
                filtro = value ?? new string[0];
                Carrega();
            }
        }

        public TEnum TipoSelecionado
        {
            // An empty list, for example when Filtro removes every value, leaves nothing selected,
            // and the getter then returns default(TEnum).
            get { return SelectedItem == null ? default(TEnum) : (TEnum) SelectedItem; }
            set { SelectedItem = value; }
        }

        private void Carrega()
        {
            Items.Clear();
            // Distinct keeps one item for members that share a value, and each value is matched
            // against Filtro by its ToString name.
            Items.AddRange(Enum.GetValues(typeof(TEnum)).Cast<object>().Distinct().Where(v => !filtro.Contains(v.ToString())).ToArray());
            if (Items.Count > 0)
                SelectedIndex = 0;
        }
    }
}
