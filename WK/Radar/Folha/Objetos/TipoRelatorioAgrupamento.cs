/*
 * Names the reports a report grouping can include, each with the text shown to users in its
 * Description attribute.
 */
namespace WK.Radar.Folha.Objetos
{
    using System.ComponentModel;

    /// <summary>The reports a report grouping may list.</summary>
    public enum TipoRelatorioAgrupamento
    {
        /// <summary>
        /// Nenhum is value 0, the default of an unset field. Members number up from it in
        /// declaration order, so inserting a member anywhere but the end renumbers every member
        /// after it.
        /// </summary>
        [Description("Nenhum")] Nenhum,
        /// <summary>
        /// Employee contracts, records and documents come first.
        /// </summary>
        [Description("Contrato")] Contrato,
        [Description("Fichário")] Fichario,
        [Description("Documentos do Empregado")] EmpregadoDocumentos,
        [Description("Ficha de Registro Geral")] FichaRegistroGeral,
        [Description("Ficha de Registro Documento")] FichaRegistroDocumento,
        /// <summary>
        /// Receipts follow: payroll, termination and alimony.
        /// </summary>
        [Description("Recibo de Folha de Pagamento")] FolhaPagamento,
        [Description("Recibo de Rescisão")] Rescisao,
        [Description("Recibo de Pensão Alimentícia")] PensaoAlimenticia,
        [Description("Médias")] Medias,
        [Description("Documentos de Rescisão")] DocumentosRescisao,
        [Description("PPP")] Ppp,
        [Description("Atualização de CTPS")] AtualizacaoCtps,
        /// <summary>
        /// Calculation summaries and listings follow, from cost and net pay to tax, contribution,
        /// event and financial-record listings.
        /// </summary>
        [Description("Resumo de Cálculo")] ResumoCalculo,
        [Description("Relação de Cálculo")] RelacaoCalculo,
        [Description("Relação de Custo do Empregado")] RelacaoCustoEmpregado,
        [Description("Relação de Líquidos a Pagar")] RelacaoLiquidosDePagar,
        [Description("Relação de GPS por Período")] RelacaoGpsPeriodo,
        [Description("Relação de Compensação - Por Origem")] RelacaoCompensacaoOrigem,
        [Description("Relação de Compensação - Por GPS")] RelacaoCompensacaoGPS,
        [Description("Relação de FGTS")] RelacaoFGTS,
        [Description("Relação de INSS")] RelacaoINSS,
        [Description("Relação de IRRF")] RelacaoIRRF,
        [Description("Relação de Eventos Calculados")] RelacaoEventosCalculados,
        [Description("Ficha Financeira por Funcionário")] RelacaoFichaFinanceiraPorFuncionario,
        [Description("Ficha Financeira por Evento")] RelacaoFichaFinanceiraPorEvento,
        [Description("Relação de Pensões Alimentícias")] RelacaoPensaoAlimenticia,
        [Description("Relação de PIS s/ Folha")] RelacaoPISFolha,
        [Description("Relação de Acumuladores")] RelacaoAcumuladores,
        /// <summary>
        /// Other reports come next, including vacation documents.
        /// </summary>
        [Description("Mapa de Troco")] MapaTroco,
        [Description("Previsão de Médias")] MediasPrevisao,
        [Description("Desoneração")] Desoneracao,
        [Description("Provisão")] Provisao,
        [Description("Informativo de Férias")] InformativoFerias,
        [Description("Documentos de Férias")] DocumentosFerias,
        /// <summary>
        /// Payment guides close the list: GPS, DARF and complementary DARF.
        /// </summary>
        [Description("Guias GPS")] GuiasGPSNormal,
        [Description("Guias DARF")] GuiasDARFNormal,
        [Description("Guias DARF Complementar")] GuiasDARFComplementar,
    }
}
