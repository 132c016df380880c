namespace WK.Radar.Windows
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Lists the ways the balance limits apply when an hour bank is zeroed.</summary>
    public class TipoLimiteSaldoBancoDeHorasComboBox : EnumComboBox
    {
        public TipoLimiteSaldoBancoDeHorasComboBox() : base(typeof(TipoLimiteSaldoBancoDeHoras))
        {
        }
    }
}
