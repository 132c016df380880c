namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>A choice of the type of a substituted contribution, shown by description.</summary>
    public class TipoContribuicaoSubstituidaComboBox : EnumComboBox
    {
        public TipoContribuicaoSubstituidaComboBox() : base(typeof(TipoContribuicaoSubstituida))
        {
        }
    }
}
