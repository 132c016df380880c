namespace WK.Radar.Windows
{
    /// <summary>The kind of records a history list shows.</summary>
    public enum TipoHistorico
    {
        Horario,
    }
}
