namespace WK.Radar.Objetos
{
    /// <summary>Which record's history a history list shows.</summary>
    public enum TipoHistorico
    {
        Ambiente,
        Rubrica,
        Horario,
        SoftwareHouse,
        Media,
    }
}
