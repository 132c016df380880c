namespace WK.Windows.Filtro.Enums
{
    /// <summary>How a field is filtered: a number range (from, to) or a text the field contains.</summary>
    public enum TipoFiltro
    {
        String,
        Numero,
    }
}
