/*
 * A drop-down list of TipoMotivoComplementar values, shown by their descriptions. Carrega rebuilds
 * the list and selects the first item on construction and whenever Filtro or
 * OcultarComplementos13Salario is set. Filtro removes values only while
 * OcultarComplementos13Salario is true.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>Chooses why a supplementary payroll is calculated; the descriptions in Filtro are left out (with OcultarComplementos13Salario).</summary>
    public class TipoMotivoComplementarComboBox : ComboBox
    {
        private string[] filtro = new string[0];
        private bool ocultar;

        public TipoMotivoComplementarComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FormattingEnabled = true;
            // Only the displayed text becomes the description; the items stay enum values, so the
            // typed getter can cast them.
            Format += (s, e) => e.Value = e.ListItem is Enum valor ? valor.GetDescricao() : e.Value;
            Carrega();
        }

        public string[] Filtro
        {
            get { return filtro; }
            set
            {
                // Null becomes an empty array, so Carrega needs no null check.
                filtro = value ?? new string[0];
                Carrega();
            }
        }

        public bool OcultarComplementos13Salario
        {
            get { return ocultar; }
            set
            {
                // Reloads on every set, even when the value is unchanged, which resets the
                // selection to the first item.
                ocultar = value;
                Carrega();
            }
        }

        /// <summary>The kind of payroll being defined.</summary>
        public TipoFolha TipoFolha { get; set; }

        public TipoMotivoComplementar TipoMotivoComplementarSelecionado
        {
            // With nothing selected the result is Nenhum.
            get { return SelectedItem == null ? TipoMotivoComplementar.Nenhum : (TipoMotivoComplementar) SelectedItem; }
            set { SelectedItem = value; }
        }

        private void Carrega()
        {
            Items.Clear();
            Items.AddRange(Enum.GetValues(typeof(TipoMotivoComplementar)).Cast<TipoMotivoComplementar>()
                .Where(v => !(ocultar && filtro.Contains(v.GetDescricao()))).Cast<object>().ToArray());
            // If every value is filtered out, setting index 0 throws ArgumentOutOfRangeException.
            SelectedIndex = 0;
        }
    }
}
