namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>What a calculation generates: the payroll itself, or a simulation.</summary>
    public enum TipoFolhaGerada
    {
        [Description("Folha de pagamento")] FolhaPagamento,
        [Description("Simulação")] Simulacao,
    }
}
