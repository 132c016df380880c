/*
 * Lists the reasons for a supplementary payroll, each with a Portuguese display label.
 */
namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Why a supplementary payroll is calculated.</summary>
    public enum TipoMotivoComplementar
    {
        /// <summary>
        /// Nenhum is 0, the default, so a field that was never set means no reason.
        /// </summary>
        [Description("(Nenhum)")] Nenhum,
        [Description("Acordo coletivo")] AcordoColetivo,
        [Description("Dissídio")] Dissidio,
        [Description("Complementos de 13º Salário")] Complementos13Salario,
        [Description("Diferenças")] Diferencas,
    }
}
