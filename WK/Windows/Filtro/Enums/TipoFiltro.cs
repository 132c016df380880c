namespace WK.Windows.Filtro.Enums
{
    /// <summary>
    /// How a field is filtered: a number range (from, to), a number it equals (UshortIgual), a text
    /// the field contains (String, LetraContem), a text it starts with (QuantidadeCaracteres), or a
    /// range whose blank end is open (Comparacao).
    /// </summary>
    public enum TipoFiltro
    {
        String,
        Numero,
        UshortIgual,
        LetraContem,
        QuantidadeCaracteres,
        Comparacao,
        /// <summary>A range (from, to) of the field's values; a blank end leaves that side open.</summary>
        Intervalo,
        /// <summary>A range of the field's texts.</summary>
        IntervaloFormatado,
        /// <summary>A range (from, to) of numbers or dates, as a chart of accounts is filtered; a blank end leaves that side open.</summary>
        FiltroPlanoContas,
        /// <summary>A text the field contains.</summary>
        FiltroContains,
        /// <summary>Days from one to another (either blank: open).</summary>
        Periodo,
        /// <summary>The field must equal the value given.</summary>
        Restringir,
        /// <summary>A value the field equals.</summary>
        Igual,
        /// <summary>A text the field contains.</summary>
        Contem,
        /// <summary>Igual, as some forms spell it.</summary>
        EqualTo = Igual,
        /// <summary>Contem, as some forms spell it.</summary>
        Contains = Contem,
    }
}
