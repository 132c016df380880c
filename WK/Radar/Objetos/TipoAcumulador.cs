namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The accumulators a payroll item adds to.</summary>
    public enum TipoAcumulador
    {
        FGTS,
        TABF,
        INSS,
        IRRF,
        BaseFGTS,
        BaseFGTS13,
        BaseFGTSRescisao,
        BaseINSS,
        BaseINSS13,
        BaseIRRF,
        BaseTotalIRRF_13,
    }
}
