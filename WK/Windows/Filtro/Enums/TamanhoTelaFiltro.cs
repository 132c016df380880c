namespace WK.Windows.Filtro.Enums
{
    /// <summary>How much wider than the smallest the filter window is, in pixels.</summary>
    public enum TamanhoTelaFiltro
    {
        Pequeno = 0,
        Medio = 120,
        Normal = 240,
        PequenoVertical = 60,
    }
}
