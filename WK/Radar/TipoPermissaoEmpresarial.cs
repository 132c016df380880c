namespace WK.Radar
{
    /// <summary>The company-data permissions (module Contabil and others) a user may hold.</summary>
    public enum TipoPermissaoEmpresarial
    {
        SoftwareHouseIncluir,
    }
}
