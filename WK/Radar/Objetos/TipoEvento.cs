namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The kind of a payroll item (rubrica).</summary>
    public enum TipoEvento
    {
        Provento,
        Desconto,
        Memorando,
        Depósito,
        DepósitoAutônomo,
        Fpas,
        FGTS,
        TipoAgenteIntegração,
    }
}
