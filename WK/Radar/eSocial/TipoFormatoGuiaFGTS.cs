namespace WK.Radar.eSocial
{
    using System;
    using System.ComponentModel;

    /// <summary>The file formats of an issue of slips; several may be checked.</summary>
    [Flags]
    public enum TipoFormatoGuiaFGTS
    {
        [Description("(Nenhum)")] Nenhum = 0,
        [Description("PDF")] Pdf = 1,
        [Description("Texto")] Texto = 2,
    }
}
