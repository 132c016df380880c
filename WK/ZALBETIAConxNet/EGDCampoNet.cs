namespace ZALBETIAConxNet
{
    /// <summary>The fields of a document, by process.</summary>
    public enum EGDCampoNet
    {
        CodigoEmpregado,
        NomeEmpregado,
        CPFEmpregado,
        NumeroCat,
        DataCAT,
        TipoDocumento,
        Matricula,
        Nome,
        Data,
        TipoASO,
        Validade,
        DemissaoDiretoria,
        GDCampoConvocacao_Matricula,
        GDCampoConvocacao_Nome,
        GDCampoConvocacao_CPF,
        GDCampoConvocacao_DataConvocacao,
        GDCampoConvocacao_DataAceite,
        GDCampoConvocacao_DataRecusa,
        GDCampoConvocacao_InicioPeriodo,
        GDCampoConvocacao_TerminoPeriodo,
    }
}
