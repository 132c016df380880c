namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The kinds of salary a payroll item may be restricted to.</summary>
    public enum TipoSalario
    {
        Base,
        Diferenciado,
        Eventual,
        FBPonto,
        FGTS,
        SubstitutoSindical,
    }
}
