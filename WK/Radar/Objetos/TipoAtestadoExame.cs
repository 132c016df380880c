namespace WK.Radar.Objetos
{
    using System.ComponentModel;

    /// <summary>
    /// The kind of an occupational health certificate (ASO) or exam; Nenhum is none chosen,
    /// Indefinido one with no set validity.
    /// </summary>
    public enum TipoAtestadoExame
    {
        [Description("(Nenhum)")]
        Nenhum,
        [Description("Admissional")]
        Admissional,
        [Description("Periódico")]
        ExamePeriodico,
        [Description("Retorno ao trabalho")]
        RetornoAoTrabalho,
        [Description("Mudança de função")]
        MudancaDeFuncao,
        [Description("Demissional")]
        Demissional,
        [Description("Indefinido")]
        Indefinido,
        [Description("Demissional/Vigia noturno")]
        DemissionalVigiaNoturno,
        Outro,
        [Description("Inicia na empresa")]
        IniciaEmpresa,
        Atestado,
        Exame,
    }
}
