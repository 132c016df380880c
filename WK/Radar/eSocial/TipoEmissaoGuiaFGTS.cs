namespace WK.Radar.eSocial
{
    using System;
    using System.ComponentModel;

    /// <summary>The documents an issue of slips produces; several may be checked.</summary>
    [Flags]
    public enum TipoEmissaoGuiaFGTS
    {
        [Description("(Nenhum)")] Nenhum = 0,
        [Description("Guia Normal")] Normal = 1,
        [Description("Guia Detalhada")] Detalhada = 2,
    }
}
