namespace WK.Radar.Objetos
{
    using System;
    using System.ComponentModel;

    /// <summary>The accessory obligations whose events a software house generates (any of them).</summary>
    [Flags]
    public enum TipoResponsavelGeracaoEvento
    {
        [Description("(Nenhum)")]
        Nenhum = 0,
        [Description("eSocial")]
        eSocial = 1,
        [Description("EFD-Reinf")]
        Reinf = 2,
    }
}
