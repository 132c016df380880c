namespace WK
{
    /// <summary>How a value must compare with another.</summary>
    public enum TipoComparacao
    {
        Igual,
        Diferente,
        Maior,
        MaiorIgual,
        Menor,
        MenorIgual,
    }
}
