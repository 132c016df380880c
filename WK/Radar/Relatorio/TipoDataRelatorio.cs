namespace WK.Radar.Relatorio
{
    /// <summary>The calendar a report's dates follow.</summary>
    public enum TipoDataRelatorio
    {
        Comercial,
    }
}
