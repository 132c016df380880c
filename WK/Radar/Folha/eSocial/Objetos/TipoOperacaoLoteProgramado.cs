namespace WK.Radar.Folha.eSocial.Objetos
{
    /// <summary>What a scheduled run did to a batch.</summary>
    public enum TipoOperacaoLoteProgramado
    {
        Envio,
        Consulta,
    }
}
