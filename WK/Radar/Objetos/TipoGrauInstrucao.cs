/*
 * Lists schooling levels from lowest to highest, each with a Portuguese display label in its
 * Description attribute.
 */
namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>A person's schooling (RAIS codes 1 to 12).</summary>
    public enum TipoGrauInstrucao
    {
        /// <summary>
        /// Members have no explicit values, so they are numbered 0 to 4 in declaration order, and
        /// reordering them changes those numbers.
        /// </summary>
        [Description("Analfabeto")]
        Analfabeto,
        [Description("Ensino fundamental")]
        Fundamental,
        [Description("Ensino médio")]
        Medio,
        [Description("Ensino superior")]
        Superior,
        [Description("Pós-graduação")]
        PosGraduacao,
    }
}
