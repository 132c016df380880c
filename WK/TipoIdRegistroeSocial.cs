namespace WK
{
    /// <summary>The kind of record that a linked eSocial record hangs from; Nenhum where it hangs from none.</summary>
    public enum TipoIdRegistroeSocial
    {
        Nenhum,
    }
}
