namespace WK.Windows.Filtro.Enums
{
    /// <summary>How a field is filtered: a number range (from, to) or a text the field contains.</summary>
    public enum TipoFiltro
    {
        String,
        Numero,
        /// <summary>A range (from, to) of the field's values; a blank end leaves that side open.</summary>
        Intervalo,
        /// <summary>A range of the field's texts.</summary>
        IntervaloFormatado,
    }
}
