namespace WK.Windows.Filtro.Enums
{
    /// <summary>How prominent a field is in the filter window.</summary>
    public enum PrioridadeFiltro
    {
        Normal,
        Alto,
        /// <summary>Alto, as some forms spell it.</summary>
        Alta = Alto,

        Nenhuma,
        Primeira,
        Media,
        Ultima,
    }
}
