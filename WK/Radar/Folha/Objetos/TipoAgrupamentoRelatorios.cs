namespace WK.Radar.Folha.Objetos
{
    using System.ComponentModel;

    /// <summary>The kind of a report grouping, which decides the reports it may list.</summary>
    public enum TipoAgrupamentoRelatorios
    {
        [Description("Nenhum")] Nenhum,
        [Description("Não Usar")] NaoUsar,
        [Description("Admissão")] Admissao,
        [Description("Folha de Pagamento")] FolhaPagamento,
        [Description("Férias")] Ferias,
        [Description("Rescisão")] Rescisao,
        [Description("Guias")] Guias,
    }
}
