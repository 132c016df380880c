namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The kinds of payroll (monthly, advance, vacation, 13th salary, termination).</summary>
    public enum TipoFolha
    {
        [Description("Mensal")] Mensal,
        [Description("Adiantamento")] Adiantamento,
        [Description("Férias")] Ferias,
        [Description("13º Salário")] DecimoTerceiro,
        [Description("Rescisão")] Rescisao,
    }
}
