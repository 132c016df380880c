namespace WK.Radar.Folha.Objetos
{
    /// <summary>The kind of a construction site's tax relief.</summary>
    public enum TipoDesoneracao
    {
        Tempo,
    }
}
