namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>
    /// The kind of an occupational health certificate (ASO) or exam; Nenhum is none chosen,
    /// Indefinido one with no set validity.
    /// </summary>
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
        [Description("Demissional/Vigia noturno")]
        DemissionalVigiaNoturno,
        Outro,
        [Description("Exame periódico")]
        ExamePeriodico,
        [Description("Retorno ao trabalho")]
        RetornoAoTrabalho,
        [Description("Mudança de função")]
        MudancaDeFuncao,
        [Description("Inicia na empresa")]
        IniciaEmpresa,
        Atestado,
    }
}
