namespace WK.Radar.Objetos.Avisos
{
    using System;

    /// <summary>The kinds of due dates a notice setting watches; one setting may watch several.</summary>
    [Flags]
    public enum TipoVencimento
    {
        Nenhum = 0,
        BancoDeHoras = 1,
        HoraExtraDiferenciada = 2,
        OcorrenciaPonto = 4,
        Atestados = 8,
        AvisoPrevio = 16,
        DependenteSalarioFamilia = 32,
        EsocialEleitronico = 64,
        EstabilidadeEmpregado = 128,
        ExamesMedicos = 256,
        FeriasProgramacao = 512,
        FeriasVencimento = 1024,
        LimiteDependenteIR = 2048,
        QuartoAnivesarioDependenteSalarioFamilia = 4096,
        RescisaoPagamento = 8192,
        TermenoContrato = 16384,
    }
}
