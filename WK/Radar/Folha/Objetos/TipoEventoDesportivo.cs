namespace WK.Radar.Folha.Objetos
{
    /// <summary>What a sponsorship funds.</summary>
    public enum TipoEventoDesportivo
    {
        eTipoEventoDesportivo,
        eTipoEventoDesportivoLeidIncentivo,
    }
}
