namespace WK.Radar.Objetos
{
    /// <summary>The period a payroll pays: the month, a vacation or a termination.</summary>
    public enum TipoPeriodoPagamento
    {
        Mensalista,
        Ferias,
        Rescisoes,
    }
}
