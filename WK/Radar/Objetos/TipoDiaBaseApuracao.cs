namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The day a schedule's punches are counted on when it crosses midnight.</summary>
    public enum TipoDiaBaseApuracao
    {
        [Description("(Nenhum)")]
        Nenhum,
        [Description("Entrada")]
        Entrada,
        [Description("Saída")]
        Saida,
    }
}
