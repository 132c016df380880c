namespace WK.Radar.Folha.Objetos
{
    /// <summary>An individual contributor's kind.</summary>
    public enum TipoContribuinteIndividual
    {
        Autonomo,
        Cooperado,
        Diretor,
        Outros,
    }
}
