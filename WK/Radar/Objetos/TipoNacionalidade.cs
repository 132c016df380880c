/*
 * Lists the two nationalities, each with a Portuguese display label.
 */
namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>A person's nationality.</summary>
    public enum TipoNacionalidade
    {
        [Description("Brasileira")]
        Brasileira,
        [Description("Estrangeira")]
        Estrangeira,
    }
}
