namespace WK.Radar.eSocial
{
    /// <summary>How a batch filter joins its conditions.</summary>
    public enum TipoFiltro
    {
        And,
        Or,
    }
}
