namespace WK.Radar.Folha.Objetos
{
    /// <summary>Who gives a training.</summary>
    public enum TipoTerceiroTreinamento
    {
        eTipoTreinamentoInstituicaoTreinamento,
        eTipoTreinamentoInstrutor,
    }
}
