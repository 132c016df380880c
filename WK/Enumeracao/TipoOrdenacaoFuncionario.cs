namespace WK.Enumeracao
{
    /// <summary>The order in which employees are listed.</summary>
    public enum TipoOrdenacaoFuncionario
    {
        Codigo,
        Nome,
    }
}
