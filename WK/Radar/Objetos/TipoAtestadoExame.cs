namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The kind of a medical certificate or exam; Nenhum is none chosen, Indefinido one with no set validity.</summary>
    public enum TipoAtestadoExame
    {
        [Description("Nenhum")]
        Nenhum,
        [Description("Admissional")]
        Admissional,
        [Description("Periódico")]
        Periodico,
        [Description("Retorno ao trabalho")]
        RetornoTrabalho,
        [Description("Mudança de função")]
        MudancaFuncao,
        [Description("Demissional")]
        Demissional,
        [Description("Indefinido")]
        Indefinido,
    }
}
