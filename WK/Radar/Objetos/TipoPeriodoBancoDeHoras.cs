namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The unit in which an hour bank's settlement period is counted.</summary>
    public enum TipoPeriodoBancoDeHoras
    {
        [Description("Meses")]
        Meses,

        [Description("Anos")]
        Anos,
    }
}
