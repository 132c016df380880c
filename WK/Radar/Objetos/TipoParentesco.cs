namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>A dependent's kinship with the employee (Dependente.Parentesco holds its name).</summary>
    public enum TipoParentesco
    {
        Filho,
        [Description("Cônjuge")]
        Conjuge,
        Enteado,
    }
}
