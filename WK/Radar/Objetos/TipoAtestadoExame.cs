namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>The kinds of occupational health certificates (ASO) and of the exams they hold.</summary>
    public enum TipoAtestadoExame
    {
        Nenhum,
        Admissional,
        [Description("Demissional/Vigia noturno")]
        DemissionalVigiaNoturno,
        [Description("Periódico")]
        Periodico,
        [Description("Retorno ao trabalho")]
        RetornoTrabalho,
        [Description("Mudança de função")]
        MudancaFuncao,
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
