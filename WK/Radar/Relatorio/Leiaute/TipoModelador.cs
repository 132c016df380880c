namespace WK.Radar.Relatorio.Leiaute
{
    /// <summary>The program a report layout is drawn in.</summary>
    public enum TipoModelador
    {
        Padrao,
        Wkrel,
    }
}
