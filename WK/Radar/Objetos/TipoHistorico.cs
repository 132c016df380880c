namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Which record a month-by-month history belongs to.</summary>
    public enum TipoHistorico
    {
        Rubrica,
    }
}
