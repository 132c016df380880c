/*
 * A combo box over TipoOperacao whose choice reads as Nenhuma while nothing is selected.
 */
namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists the payroll operations (add, take); with none chosen, Nenhuma.</summary>
    public class TipoOperacaoComboBox : EnumComboBox
    {
        public TipoOperacaoComboBox() : base(typeof(TipoOperacao))
        {
        }

        public TipoOperacao TipoOperacaoSelecionado
        {
            get { return SelectedItem is TipoOperacao ? (TipoOperacao) SelectedItem : TipoOperacao.Nenhuma; }
            // IndexOf gives -1 for a value not among the items, and index -1 clears the selection.
            set { SelectedIndex = Items.IndexOf(value); }
        }
    }
}
