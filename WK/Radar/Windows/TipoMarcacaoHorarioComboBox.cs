/*
 * An enum combo box over TipoMarcacaoHorario with a typed selection.
 */
namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Chooses a schedule's marking type.</summary>
    public class TipoMarcacaoHorarioComboBox : EnumComboBox
    {
        public TipoMarcacaoHorarioComboBox() : base(typeof(TipoMarcacaoHorario))
        {
        }

        public TipoMarcacaoHorario TipoMarcacaoSelecionado
        {
            // When nothing is selected, or the item is not a TipoMarcacaoHorario, the result is
            // Fixo.
            get { return SelectedItem is TipoMarcacaoHorario ? (TipoMarcacaoHorario) SelectedItem : TipoMarcacaoHorario.Fixo; }
            set { SelectedItem = value; }
        }
    }
}
