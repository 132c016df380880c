namespace ZALBETIAConxNet
{
    /// <summary>The processes the document module files documents under.</summary>
    public enum EGDProcessoNet
    {
        Nenhum,
        CAT,
        ASO,
        GDProcConvocacao,
    }
}
