namespace WK.Radar
{
    /// <summary>The time-keeping functions that the user's profile grants.</summary>
    public enum TipoPermissaoPonto
    {
        BancoHoras,
        FeriasMarcacoesOcorrenciasNaoPonto,
        RepsPonto,
    }
}
