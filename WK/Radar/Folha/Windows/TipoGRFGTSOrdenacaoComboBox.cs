namespace WK.Radar.Folha.Windows
{
    using WK.Radar.eSocial;
    using WK.Windows.Forms;

    /// <summary>Chooses one of the orders of an issue of slips.</summary>
    public class TipoGRFGTSOrdenacaoComboBox : BaseEnumComboBox
    {
        public TipoGRFGTSOrdenacaoComboBox()
        {
            EnumType = typeof(TipoOrdenacaoFGTS);
        }

        public TipoOrdenacaoFGTS TipoSelecionado
        {
            get { return (TipoOrdenacaoFGTS) SelectedEnumValue; }
            set { SelectedEnumValue = value; }
        }
    }
}
