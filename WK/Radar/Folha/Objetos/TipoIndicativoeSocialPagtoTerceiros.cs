/*
 * Lists the eSocial indicators a payment to a third party can carry, each with its display text in
 * a Description attribute.
 */
namespace WK.Radar.Folha.Objetos
{
    using System.ComponentModel;

    /// <summary>The eSocial indicator of a payment to a third party.</summary>
    public enum TipoIndicativoeSocialPagtoTerceiros
    {
        /// <summary>
        /// Nenhum is 0, so a payment with no indicator set reads as Nenhum.
        /// </summary>
        [Description("Nenhum")]
        Nenhum,
        [Description("Contribuição a plano de previdência complementar (PF)")]
        CCPPlanoPrevPF,
        [Description("Plano (art. 971 §§ 1º, 2º e 4º)")]
        Plano971affc1c2c4,
        [Description("Operadora de seguro privado (PF)")]
        OpSeguroPrivadoPF,
        [Description("Produtor rural: industrialização")]
        IndustriaProdRural,
        [Description("Produtor rural: construção civil")]
        ConstrucaoCivilProdRural,
        [Description("Produtor rural: serviços")]
        ServicosProdRural,
        [Description("Aquisição de produção rural")]
        AquisicaoProdRural,
    }
}
