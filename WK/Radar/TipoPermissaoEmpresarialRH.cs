namespace WK.Radar
{
    /// <summary>The permissions of the Empresarial RH module, one per function.</summary>
    public enum TipoPermissaoEmpresarialRH
    {
        GrupoEmpresas,
        AdmissaoPreliminar,
        ManDocDigitalizados,
        IncManDocDigitalizados,
        Consultar,
        Ilimitado,
        GrupoEventos,
        GrupoEventosIncluir,
    }
}
