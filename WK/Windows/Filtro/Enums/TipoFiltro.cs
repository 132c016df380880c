namespace WK.Windows.Filtro.Enums
{
    /// <summary>
    /// How a field is filtered: a number range (from, to), a text the field contains, a text it
    /// starts with (QuantidadeCaracteres), or a range whose blank end is open (Comparacao).
    /// </summary>
    public enum TipoFiltro
    {
        String,
        Numero,
        QuantidadeCaracteres,
        Comparacao,
    }
}
