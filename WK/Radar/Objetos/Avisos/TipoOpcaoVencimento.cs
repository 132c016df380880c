namespace WK.Radar.Objetos.Avisos
{
    using System;

    /// <summary>The options a notice setting picks within its kinds of due dates (which exams, contracts, documents, eSocial deadlines).</summary>
    [Flags]
    public enum TipoOpcaoVencimento
    {
        Nenhum = 0,
        Admissional = 1 << 0,
        DemissionalVigiaNoturno = 1 << 1,
        Periodico = 1 << 2,
        RetornoTrabalho = 1 << 3,
        MudancaFuncao = 1 << 4,
        ContratoExperiencia = 1 << 5,
        ProrrogacaoContratoExperiencia = 1 << 6,
        ExamePeriodico = 1 << 7,
        ExameRetornoTrabalho = 1 << 8,
        ExameMudancaRisco = 1 << 9,
        ExameAdmissional = 1 << 10,
        Atestado = 1 << 11,
        VacinacaoSalarioFamilia = 1 << 12,
        FrequenciaEscolarSalarioFamilia = 1 << 13,
        FechamentoFolha = 1 << 14,
        FechamentoRetencao = 1 << 15,
        eSocialEventoTabela = 1 << 16,
        eSocialEventoEventoNaoPeriodico = 1 << 17,
        eSocialEventoEventoPeriodico = 1 << 18,
    }
}
