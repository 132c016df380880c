namespace WK.Radar.Objetos
{
    using System;
    using System.ComponentModel;

    /// <summary>The kinds of day on which a situation feeds the hour bank.</summary>
    [Flags]
    public enum TipoDiaSituacaoBancoHoras
    {
        [Description("(Nenhum)")]
        Desconhecido = 0,

        [Description("Dia normal")]
        DiaNormal = 1,

        [Description("Folga")]
        Folga = 2,

        [Description("DSR")]
        DSR = 4,

        [Description("Feriado")]
        Feriado = 8,

        [Description("Todos")]
        Todos = DiaNormal | Folga | DSR | Feriado,
    }
}
