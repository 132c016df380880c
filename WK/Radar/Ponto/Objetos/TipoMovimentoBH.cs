namespace WK.Radar.Ponto.Objetos
{
    /// <summary>The kind of an hour-bank movement: a computed day's hours or the reset that closes the period.</summary>
    public enum TipoMovimentoBH
    {
        Apuracao,
        Zeramento
    }
}
