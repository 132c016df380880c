namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists which value of an item is taken; with none chosen, Nenhum.</summary>
    public class TipoValorEventoComboBox : EnumComboBox
    {
        public TipoValorEventoComboBox() : base(typeof(TipoValorEvento))
        {
        }

        public TipoValorEvento TipoValorEventoSelecionado
        {
            get { return SelectedItem is TipoValorEvento ? (TipoValorEvento) SelectedItem : TipoValorEvento.Nenhum; }
            set { SelectedIndex = Items.IndexOf(value); }
        }
    }
}
