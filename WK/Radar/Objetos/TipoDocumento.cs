namespace WK.Radar.Objetos
{
    using System;
    using System.ComponentModel;

    /// <summary>The legal documents a responsible person or firm sends or informs; a record holds several.</summary>
    [Flags]
    public enum TipoDocumento
    {
        Nenhum = 0,
        [Description("CAGED")] CAGED = 1,
        [Description("DIRF")] DIRF = 2,
        [Description("GFIP")] GFIP = 4,
        [Description("GRRF")] GRRF = 8,
        [Description("RAIS")] RAIS = 16,
        [Description("Comprovante de Rendimentos")] CR = 32,
        [Description("eSocial")] eSocial = 64,
        [Description("NIS")] NIS = 128,
        [Description("GRFGTS")] GRFGTS = 256,
        [Description("Emissão de GRFGTS")] EmissaoGRFGTS = 512,
    }
}
