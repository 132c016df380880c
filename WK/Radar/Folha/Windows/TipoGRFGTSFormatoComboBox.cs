namespace WK.Radar.Folha.Windows
{
    using WK.Radar.eSocial;
    using WK.Windows.Forms;

    /// <summary>Chooses one of the formats of an issue of slips.</summary>
    public class TipoGRFGTSFormatoComboBox : BaseEnumComboBox
    {
        public TipoGRFGTSFormatoComboBox()
        {
            EnumType = typeof(TipoFormatoGuiaFGTS);
        }

        public TipoFormatoGuiaFGTS TipoSelecionado
        {
            get { return (TipoFormatoGuiaFGTS) SelectedEnumValue; }
            set { SelectedEnumValue = value; }
        }
    }
}
