namespace WK.Windows.Filtro.Enums
{
    /// <summary>How prominent a field is in the filter window.</summary>
    public enum PrioridadeFiltro
    {
        Normal,
        Alto,
        Media,
        Ultima,
    }
}
