namespace WK.Windows.Filtro.Enums
{
    /// <summary>How much wider than the smallest the filter window is, in pixels.</summary>
    public enum TamanhoTelaFiltro
    {
        Pequeno = 0,
        Medio = 120,
        Normal = 240,
        /// <summary>Medio, as some forms spell it.</summary>
        Medium = Medio,
        Grande = 360,
        /// <summary>Grande, as some forms spell it.</summary>
        Completa = Grande,
        PequenoVertical = 60,
    }
}
