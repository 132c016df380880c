namespace WK.Windows.Filtro.Enums
{
    /// <summary>How a field is filtered: a number range (from, to), a number it equals (UshortIgual) or a text the field contains (String, LetraContem).</summary>
    public enum TipoFiltro
    {
        String,
        Numero,
        UshortIgual,
        LetraContem,
        /// <summary>A range (from, to) of numbers or dates, as a chart of accounts is filtered.</summary>
        FiltroPlanoContas,
        /// <summary>A text the field contains.</summary>
        FiltroContains,
    }
}
