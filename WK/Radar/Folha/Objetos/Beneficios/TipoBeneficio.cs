/*
 * Lists the kinds of benefit, each with its display text in a Description attribute.
 */
namespace WK.Radar.Folha.Objetos.Beneficios
{
    using System.ComponentModel;

    /// <summary>The kinds of benefit a company grants.</summary>
    public enum TipoBeneficio
    {
        /// <summary>
        /// Members take numbers from 0 in order, so ValeAlimentacao is 0, the value of an unset
        /// field.
        /// </summary>
        [Description("Vale Alimentação")] ValeAlimentacao,
        [Description("Vale Refeição")] ValeRefeicao,
        [Description("Plano de Saúde")] PlanoSaude,
        [Description("Previdência Privada")] PrevidenciaPrivada,
        [Description("Seguro de Vida")] Seguro,
    }
}
