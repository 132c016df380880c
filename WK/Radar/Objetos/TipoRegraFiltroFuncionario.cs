namespace WK.Radar.Objetos
{
    /// <summary>Which employees an employee filter rule takes: all active in the period, or those referenced in the payroll.</summary>
    public enum TipoRegraFiltroFuncionario
    {
        Todos,
        Referenciada,
    }
}
