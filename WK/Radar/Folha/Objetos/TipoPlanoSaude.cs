namespace WK.Radar.Folha.Objetos
{
    /// <summary>A health plan's kind.</summary>
    public enum TipoPlanoSaude
    {
        eTipoPlanoMedico,
        eTipoPlanoOdontologico,
    }
}
