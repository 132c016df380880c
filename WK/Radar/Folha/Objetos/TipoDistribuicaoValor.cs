namespace WK.Radar.Folha.Objetos
{
    using System.ComponentModel;

    /// <summary>Where a profit-sharing value comes from: typed by hand, or already paid in the payroll.</summary>
    public enum TipoDistribuicaoValor
    {
        [Description("Manual")]
        Manual,

        [Description("Folha")]
        Folha,
    }
}
