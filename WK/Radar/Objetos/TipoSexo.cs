/*
 * Lists the two sexes, each with a Portuguese display label.
 */
namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>A person's sex.</summary>
    public enum TipoSexo
    {
        [Description("Masculino")]
        Masculino,
        [Description("Feminino")]
        Feminino,
    }
}
