namespace WK
{
    /// <summary>The order in which a tree lists its years and months.</summary>
    public enum TipoOrdenacao
    {
        Crescente,
        Decrescente,
        OMesAno,
    }
}
