/*
 * An enum combo box over TipoDiaBaseApuracao, adding nothing to its base.
 */
namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Chooses a schedule's day base.</summary>
    public class TipoDiaBaseApuracaoComboBox : EnumComboBox
    {
        public TipoDiaBaseApuracaoComboBox() : base(typeof(TipoDiaBaseApuracao))
        {
        }
    }
}
