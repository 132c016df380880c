namespace WK.Radar.Folha.Objetos
{
    /// <summary>The DARF guide printed.</summary>
    public enum TipoDARF
    {
        Normal, Complementar,
    }
}
