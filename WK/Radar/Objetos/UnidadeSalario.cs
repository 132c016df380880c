/*
 * Lists the units a salary can be paid by, from monthly down to task and other, each with a
 * Portuguese label.
 */
namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The unit a salary is paid by.</summary>
    public enum UnidadeSalario
    {
        /// <summary>
        /// Members are numbered 0 to 6 in declaration order, so Mensal is the default value.
        /// </summary>
        [Description("Mensal")]
        Mensal,
        [Description("Quinzenal")]
        Quinzenal,
        [Description("Semanal")]
        Semanal,
        [Description("Diário")]
        Diario,
        [Description("Horista")]
        Horista,
        [Description("Tarefa")]
        Tarefa,
        [Description("Outros")]
        Outros,
    }
}
