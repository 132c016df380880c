/*
 * Lists a certificate's possible results; Nenhum, the default 0, stands for no result.
 */
namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The result of a certificate.</summary>
    public enum TipoResultadoAtestadoExame
    {
        [Description("(Nenhum)")]
        Nenhum,
        [Description("Apto")]
        Apto,
        [Description("Inapto")]
        Inapto,
    }
}
