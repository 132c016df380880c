namespace WK.Radar.Relatorio
{
    /// <summary>How a report uses its sub-lines.</summary>
    public enum TipoUtilizacaoLinhaSub
    {
        Normal,
    }
}
