/*
 * Kinds of work contract with display texts; the values follow declaration order from 0, so
 * inserting a member renumbers every member after it.
 */
namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>An employee's kind of work contract.</summary>
    public enum TipoContrato
    {
        [Description("Indeterminado")]
        Indeterminado,
        [Description("Experiência")]
        Experiencia,
        [Description("Determinado")]
        Determinado,
        [Description("Temporário")]
        Temporario,
        [Description("Sucessão de empregador")]
        SucessaoEmpregador,
        [Description("Indeterminado - sempre do empregador")]
        IndeterminadoSempreEmpregador,
    }
}
