namespace WK.Radar.Objetos
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// The kinds of payroll (monthly, advance, vacation, 13th salary, termination, ...); flags, so
    /// that a set of kinds is one value (Nenhum: none).
    /// </summary>
    [Flags]
    public enum TipoFolha
    {
        [Description("(Nenhum)")] Nenhum = 0,
        [Description("Mensal")] Mensal = 1,
        [Description("Adiantamento")] Adiantamento = 2,
        [Description("Férias")] Ferias = 4,
        [Description("13º Salário")] DecimoTerceiro = 8,
        [Description("Rescisão")] Rescisao = 16,
        [Description("Rescisão 13º Salário")] Rescisao13o = 32,
        [Description("Retificação")] Retificacao = 64,
        [Description("Rescisão sem Ativos")] RescisaoSemAtivos = 128,
        [Description("Rescisão sem Ativos 13º Salário")] RescisaoSemAtivos13o = 256,
        [Description("Adiantamento de Férias")] AdiantamentoFerias = 512,
        [Description("Escritório")] Escritorio = 1024,
        [Description("Salário de Referência")] SalarioReferencia = 2048,
        [Description("Férias sem Resgate")] FeriasSemResgate = 4096,
        [Description("Folha Ad Hoc")] FolhaAdHoc = 8192,
        [Description("Complementar")] FolhaComplementar = 16384,
        [Description("13º Salário Complementar")] Folha13Complementar = 32768,
        /// <summary>The same kinds under the names some forms use (no second name for Nenhum: a flags value's text would name it too).</summary>
        [Description("Mensal")] FolhaMensal = Mensal,
        [Description("13º Salário")] Folha13Salario = DecimoTerceiro,
        [Description("Complementar")] Complementar = FolhaComplementar,
    }
}
