namespace WK.Importacao
{
    /// <summary>A Biz that reads a record by the key imports and caches use (its id).</summary>
    public interface ISupportChaveImportacao
    {
        object LeChaveImportacao(object chave);
    }
}
