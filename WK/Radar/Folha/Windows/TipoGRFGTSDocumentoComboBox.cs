namespace WK.Radar.Folha.Windows
{
    using WK.Radar.eSocial;
    using WK.Windows.Forms;

    /// <summary>Chooses one of the documents of an issue of slips.</summary>
    public class TipoGRFGTSDocumentoComboBox : BaseEnumComboBox
    {
        public TipoGRFGTSDocumentoComboBox()
        {
            EnumType = typeof(TipoEmissaoGuiaFGTS);
        }

        public TipoEmissaoGuiaFGTS TipoSelecionado
        {
            get { return (TipoEmissaoGuiaFGTS) SelectedEnumValue; }
            set { SelectedEnumValue = value; }
        }
    }
}
