namespace WK.Radar.Objetos
{
    /// <summary>Whom a SEFIP category is for: employees or other workers.</summary>
    public enum TipoCategoria
    {
        Empregado,
        ContribuinteIndividual,
    }
}
