namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists the kinds of work contract; TipoContratoSelecionado is the one chosen.</summary>
    public class TipoContratoComboBox : EnumComboBox
    {
        public TipoContratoComboBox() : base(typeof(TipoContrato))
        {
        }

        public TipoContrato TipoContratoSelecionado
        {
            get { return SelectedItem is TipoContrato ? (TipoContrato) SelectedItem : TipoContrato.Indeterminado; }
            set { SelectedItem = value; }
        }
    }
}
