/*
 * A checkable text box of TipoFolha whose chosen items are folded into one combined TipoFolha
 * value. Every text change is re-raised as SelectedValueChanged.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Kinds of payroll chosen by their numbers (F4 lists them); ItensSelecionados is their set (Nenhum: none chosen).</summary>
    public class TipoFolhaCheckableTextBox : CheckableTextBox<TipoFolha>
    {
        public TipoFolhaCheckableTextBox() : base(4, null)
        {
            TextChanged += (s, e) => SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool OrdenacaoAlfabetica { get; set; }

        public int RazaoTamanho { get; set; }

        public event EventHandler SelectedValueChanged;

        public new TipoFolha ItensSelecionados
        {
            // ORs the chosen items, starting from Nenhum, so nothing chosen yields Nenhum.
            get { return base.ItensSelecionados.Aggregate(TipoFolha.Nenhum, (a, b) => a | b); }
            // Splits a combined value back into its single flags, leaving out Nenhum so it never
            // appears as a chosen item.
            set { base.ItensSelecionados = Enum.GetValues(typeof(TipoFolha)).Cast<TipoFolha>().Where(t => t != TipoFolha.Nenhum && value.HasFlag(t)).ToArray(); }
        }
    }
}
