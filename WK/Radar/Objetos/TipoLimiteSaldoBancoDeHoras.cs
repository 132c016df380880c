namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>How the balance limits are applied when the bank is zeroed.</summary>
    public enum TipoLimiteSaldoBancoDeHoras
    {
        [Description("Integral")]
        Integral,

        [Description("Proporcional")]
        Proporcional,
    }
}
