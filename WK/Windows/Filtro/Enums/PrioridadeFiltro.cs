namespace WK.Windows.Filtro.Enums
{
    /// <summary>Where a field stands in the filter window: the first ones, then the others.</summary>
    public enum PrioridadeFiltro
    {
        Primeiro,
        Segundo,
    }
}
