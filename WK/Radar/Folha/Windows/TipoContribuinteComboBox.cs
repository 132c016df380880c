/*
 * A combo box over TipoContribuinteIndividual that exposes the choice as that enum, both ways.
 */
namespace WK.Radar.Folha.Windows
{
    using WK.Windows.Forms;
    using WK.Radar.Folha.Objetos;

    /// <summary>Chooses an individual contributor's kind.</summary>
    public class TipoContribuinteComboBox : BaseEnumComboBox
    {
        public TipoContribuinteComboBox()
        {
            // BaseEnumComboBox fills its items from this type.
            EnumType = typeof(TipoContribuinteIndividual);
        }

        public TipoContribuinteIndividual TipoContribuinteSelecionado
        {
            get { return (TipoContribuinteIndividual) SelectedEnumValue; }
            set { SelectedEnumValue = value; }
        }
    }
}
