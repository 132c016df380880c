namespace WK
{
    /// <summary>The kind of the values a provider is paid.</summary>
    public enum TipoValor
    {
        eTipoValorBeneficioFuturo = 1,
    }
}
