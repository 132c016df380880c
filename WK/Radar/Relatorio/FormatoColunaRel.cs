namespace WK.Radar.Relatorio
{
    /// <summary>How a report value is written.</summary>
    public enum FormatoColunaRel
    {
        Data,
    }
}
