namespace WK.Radar.Objetos
{
    /// <summary>The kind of a scheduled entry.</summary>
    public enum TipoProgramacao
    {
        Ferias,
        Eventos,
    }
}
