namespace WK.Radar.Objetos
{
    /// <summary>The process under which an entry of the audit log is written.</summary>
    public enum TipoProcessoLog
    {
        NaoInformado,
        ESCALA_CONSULTA_ESCALA,
        PastasRubricas,
        AlteracaoAtestado,
        AlteracaoExame,
        PontoOcorrencia,
        ManutençãoSincronizacaoRep,
        Advertencia,
        Horario,
        FolhaIntegradorExclusao,
        SqlAlteracaoDeDesoneracao,
        EventosProgramados,
        Adicionais,
        GruposEventos,
    }
}
