namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>A team of a shift rotation.</summary>
    public enum TipoTurma
    {
        [Description("Turma A")]
        A,
        [Description("Turma B")]
        B,
        [Description("Turma C")]
        C,
        [Description("Turma D")]
        D,
    }
}
