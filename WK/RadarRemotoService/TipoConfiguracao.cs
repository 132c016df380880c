namespace WK.RadarRemotoService
{
    /// <summary>The jobs that the Radar service starts daily at a configured time.</summary>
    public enum TipoConfiguracao
    {
        FPService = 1,
        LoteService,
        PNService,
        AVISOCONSUMO,
    }
}
