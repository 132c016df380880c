/*
 * Lists where an intermittent worker serves a call-up, each with a Portuguese display label.
 */
namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Where an intermittent worker serves a call-up.</summary>
    public enum TipoLocalIntermitente
    {
        /// <summary>
        /// Nenhum is 0, the enum's default, so a field that was never set reads as no place.
        /// </summary>
        [Description("(Nenhum)")]
        Nenhum,
        [Description("Estabelecimento do empregador")]
        Estabelecimento,
        [Description("Estabelecimento de terceiro")]
        Terceiro,
        [Description("Prestação de serviços em diversos locais")]
        Diversos,
    }
}
