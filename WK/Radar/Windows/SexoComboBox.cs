/*
 * An enum combo box set to TipoSexo, whose selection is read and written as a TipoSexo.
 */
namespace WK.Radar.Windows
{
    using WK.Windows.Forms;
    using WK.Radar.Objetos;

    /// <summary>Chooses a person's sex.</summary>
    public class SexoComboBox : BaseEnumComboBox
    {
        public SexoComboBox()
        {
            EnumType = typeof(TipoSexo);
        }

        public TipoSexo TipoSexoSelecionado
        {
            get { return (TipoSexo) SelectedEnumValue; }
            set { SelectedEnumValue = value; }
        }
    }
}
