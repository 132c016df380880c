namespace WK.Radar
{
    /// <summary>The functions of the time-keeping module that a user may be allowed.</summary>
    public enum TipoPermissaoPonto
    {
        FeriasMarcacoesOcorrenciasNaoPonto,
    }
}
