namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists the local types of a work environment, Nenhum shown blank.</summary>
    public class TipoLocalAmbienteComboBox : BaseEnumComboBox
    {
        public TipoLocalAmbienteComboBox()
        {
            EnumType = typeof(TipoLocal);
        }

        public TipoLocal TipoSelecionado => SelectedItem is TipoLocal ? (TipoLocal) SelectedItem : TipoLocal.Nenhum;
    }
}
