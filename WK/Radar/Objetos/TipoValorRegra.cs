namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Whether a rule's value is an amount or a percentage.</summary>
    public enum TipoValorRegra
    {
        Valor,
        Percentual,
        NaoDefinido,
        Dias,
        Horas,
        Quantidade,
        TabelaValorHora,
        TabelaAliquota,
    }
}
