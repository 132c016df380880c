namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>Which value of the months an average takes.</summary>
    public enum TipoValorMedia
    {
        [Description("Média")] Media,
        [Description("Maior valor")] MaiorValor,
        [Description("Soma")] Soma,
    }
}
