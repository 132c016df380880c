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
        [Description("Salário de Referência")] SalarioReferencia,
        [Description("Férias sem Resgate")] FeriasSemResgate,
        [Description("Folha Ad Hoc")] FolhaAdHoc,
        [Description("(Nenhum)")] NaoDefinido,
        /// <summary>The same kinds under the names some forms use; the complementary payrolls.</summary>
        [Description("(Nenhum)")] Nenhum = NaoDefinido,
        [Description("Mensal")] FolhaMensal = Mensal,
        [Description("13º Salário")] Folha13Salario = DecimoTerceiro,
        [Description("Complementar")] FolhaComplementar = NaoDefinido + 1,
        [Description("13º Salário Complementar")] Folha13Complementar = NaoDefinido + 2,
        [Description("Complementar")] Complementar = FolhaComplementar,
    }
}
