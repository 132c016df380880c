namespace WK.Radar.Ponto.Objetos
{
    using System.ComponentModel;

    /// <summary>The clock programs whose employee file can be written.</summary>
    public enum TipoExportacaoRep
    {
        Dimep,
        [Description("Telemática")]
        Telematica,
        [Description("Henry Prisma Super Fácil")]
        HenryPrismaSuperFacil
    }
}
