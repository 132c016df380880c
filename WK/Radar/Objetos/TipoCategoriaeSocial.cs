/*
 * The eSocial worker categories, each numbered by its code in eSocial table 01 and stored as
 * ushort, with Description texts for display.
 */
namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The eSocial worker categories (its table 01), by their codes.</summary>
    public enum TipoCategoriaeSocial : ushort
    {
        /// <summary>
        /// Nenhum is the default value, so a record never given a category reads as none.
        /// </summary>
        Nenhum = 0,
        [Description("Empregado - Geral")]
        Empregado = 101,
        [Description("Empregado - Trabalhador rural por pequeno prazo")]
        TrabalhadorRuralPequenoPrazo = 102,
        [Description("Empregado - Aprendiz")]
        Aprendiz = 103,
        [Description("Empregado - Doméstico")]
        Domestico = 104,
        [Description("Empregado - Contrato a termo (Lei 9.601/1998)")]
        ContratoTermo = 105,
        [Description("Trabalhador temporário (Lei 6.019/1974)")]
        Temporario = 106,
        /// <summary>
        /// FuncionarioSimplificado.EhIntermitente tests for this value alone.
        /// </summary>
        [Description("Empregado - Contrato de trabalho intermitente")]
        Intermitente = 111,
        [Description("Contribuinte individual - Autônomo em geral")]
        ContribuinteIndividualAutonomo = 701,
        [Description("Contribuinte individual - Transportador autônomo de passageiros")]
        TransportadorPassageiros = 711,
        [Description("Contribuinte individual - Transportador autônomo de carga")]
        TransportadorCarga = 712,
    }
}
