namespace WK.Windows.Filtro.Enums
{
    /// <summary>Where a field stands in the filter window: the main fields first.</summary>
    public enum PrioridadeFiltro
    {
        Alto,
        Normal,
    }
}
