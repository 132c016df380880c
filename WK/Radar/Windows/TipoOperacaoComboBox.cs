/*
 * An enum combo box of TipoOperacao in which Desconhecido cannot be picked and stands for no
 * choice.
 */
namespace WK.Radar.Windows
{
    using WK.Radar.Ponto.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists the operations on the hour bank; with none chosen, Desconhecido.</summary>
    public class TipoOperacaoComboBox : EnumComboBox
    {
        public TipoOperacaoComboBox() : base(typeof(TipoOperacao))
        {
            // Removing Desconhecido from the items leaves it only as the value the getter returns
            // when nothing is selected.
            Items.Remove(TipoOperacao.Desconhecido);
        }

        public TipoOperacao TipoOperacaoSelecionado
        {
            get { return SelectedItem is TipoOperacao ? (TipoOperacao) SelectedItem : TipoOperacao.Desconhecido; }
            // IndexOf gives -1 for Desconhecido or any unlisted value, and index -1 clears the
            // selection, so the getter then returns Desconhecido.
            set { SelectedIndex = Items.IndexOf(value); }
        }
    }
}
