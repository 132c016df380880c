namespace WK.Radar
{
    /// <summary>The time-keeping module's permissions, one per function.</summary>
    public enum TipoPermissaoPonto
    {
        RepsPonto,
    }
}
