namespace WK.Radar.Folha.Objetos
{
    /// <summary>Who an internship third party is.</summary>
    public enum TipoInformacoesEstagio
    {
        eTipoInformacoesEstagioAgenteIntegracao,
        eTipoInformacoesEstagioInstituicaoEnsino,
    }
}
