namespace WK.Radar.Objetos.Avisos
{
    /// <summary>The type of a notice's rows and, separately, of the notice built from them.</summary>
    public enum TipoOcorrenciaVencimento
    {
        VigenciaBancoHoras,
        VigenciaHoraExtra,
        OcorrenciaPonto,
        OcorrenciaPontoEmpregado,
        AvisoEmailBancoHoras,
        AvisoEmailVigenciaHoraExtra,
        AvisoEmailOcorrenciaPonto,
        EmailOcorrenciaPontoEmpregado,
    }
}
