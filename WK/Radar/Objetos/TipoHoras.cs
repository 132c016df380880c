namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>How the hours of a payroll item are counted.</summary>
    public enum TipoHoras
    {
        [Description("Não se aplica")] NaoSeAplica,
        Diurnas,
        Noturnas,
    }
}
