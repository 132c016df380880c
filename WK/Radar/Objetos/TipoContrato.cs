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
    }
}
