namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Which value of an item a calculation base or a group of items takes.</summary>
    public enum TipoValorEvento
    {
        [Description("(Nenhum)")] Nenhum,
        [Description("Valor base")] ValorBase,
        [Description("Valor calculado")] ValorCalculado,
        [Description("Intervalo")] Intervalo,
        [Description("Referência")] Referencia,
        [Description("Integral")] Integral,
    }
}
