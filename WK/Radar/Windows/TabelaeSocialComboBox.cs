/*
 * A drop-down list of the open company's eSocial payroll-item tables, filled once in the
 * constructor. The list is loaded lazily and cached in tabelas.
 */
namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Lists the open company's eSocial tables of payroll items; the first is selected.</summary>
    public class TabelaeSocialComboBox : ComboBox
    {
        private List<TabelaeSocial> tabelas;

        public TabelaeSocialComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            // Fills only at run time with a company open; otherwise the list stays empty.
            if (DesignModeHelper.Nao && RadarInstance.TemEmpresaAberta)
            {
                Items.AddRange(GetTabelas().ToArray());
                if (Items.Count > 0)
                    SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The first call loads and caches the list; later calls return the same list, even after
        /// the company changes.
        /// </summary>
        public List<TabelaeSocial> GetTabelas() => tabelas ?? (tabelas = new TabelaeSocialBiz(RadarInstance.EmpresaAtual).Busca());

        /// <summary>
        /// With nothing selected, returns a new empty TabelaeSocial instead of null.
        /// </summary>
        public TabelaeSocial TabelaSelecionada => SelectedItem as TabelaeSocial ?? new TabelaeSocial();
    }
}
