namespace WK.Radar.eSocial
{
    /// <summary>What an event does to its record: include (or rectify) it, exclude it, alter it, or none.</summary>
    public enum TipoOperacaoEvento
    {
        Inclusao,
        Exclusao,
        Alteracao,
        Nenhum,
    }
}
