namespace WK.Radar
{
    /// <summary>The screens of the RH module a user may be granted.</summary>
    public enum TipoPermissaoRH
    {
        Funcionario,
    }
}
