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
        [Description("(Nenhum)")] Nenhum,
        [Description("Mensal")] FolhaMensal = Mensal,
        [Description("13º Salário")] Folha13Salario = DecimoTerceiro,
        [Description("Complementar")] FolhaComplementar = Nenhum + 1,
        [Description("13º Salário Complementar")] Folha13Complementar = Nenhum + 2,
    }
}
