/*
 * A drop-down list of TipoInscricao values. Filtro rebuilds the list to hold only the values whose
 * names it lists, or all of them when it is empty. The selection is exposed both as a
 * TipoInscricao and as a System.Enum.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>Lists the kinds of registration number, in their order; its items are the TipoInscricao values.</summary>
    public class TipoInscricaoComboBox : ComboBox
    {
        public TipoInscricaoComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            // GetValues returns the values sorted by their underlying numbers, which sets the
            // order of the list.
            foreach (TipoInscricao tipo in Enum.GetValues(typeof(TipoInscricao)))
                Items.Add(tipo);
        }

        /// <summary>The names of the kinds listed; empty lists them all.</summary>
        public string[] Filtro
        {
            get { return filtro; }
            set
            {
                filtro = value ?? new string[0];
                // Clearing the list also drops the current selection, so a caller that sets Filtro
                // must choose again.
                Items.Clear();
                foreach (TipoInscricao tipo in Enum.GetValues(typeof(TipoInscricao)))
                    if (filtro.Length == 0 || System.Array.IndexOf(filtro, tipo.ToString()) >= 0)
                        Items.Add(tipo);
            }
        }

        private string[] filtro = new string[0];

        public TipoInscricao TipoInscricaoSelecionada
        {
            // The type test also covers a null selection, which then maps to Nenhum.
            get { return SelectedItem is TipoInscricao ? (TipoInscricao) SelectedItem : TipoInscricao.Nenhum; }
            set { SelectedItem = value; }
        }

        public System.Enum SelectedEnumValue
        {
            // Boxes the typed selection, so it is also Nenhum when nothing is selected.
            get { return TipoInscricaoSelecionada; }
            set { SelectedItem = value; }
        }
    }
}
