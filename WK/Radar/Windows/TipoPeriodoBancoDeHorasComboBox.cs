namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists the units of an hour bank's period.</summary>
    public class TipoPeriodoBancoDeHorasComboBox : EnumComboBox
    {
        public TipoPeriodoBancoDeHorasComboBox() : base(typeof(TipoPeriodoBancoDeHoras))
        {
        }
    }
}
