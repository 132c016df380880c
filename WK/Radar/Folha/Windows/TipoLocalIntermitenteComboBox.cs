namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists the workplaces of a call-up; SelectedEnumValue is the one chosen.</summary>
    public class TipoLocalIntermitenteComboBox : BaseEnumComboBox
    {
        public TipoLocalIntermitenteComboBox()
        {
            EnumType = typeof(TipoLocalIntermitente);
        }

        public new TipoLocalIntermitente SelectedEnumValue
        {
            get { return SelectedItem is TipoLocalIntermitente tipo ? tipo : TipoLocalIntermitente.Nenhum; }
            set { SelectedItem = value; }
        }
    }
}
