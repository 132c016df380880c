namespace WK
{
    using System.ComponentModel;

    /// <summary>The eSocial event groups a batch holds (the batch's grupo): tables and periodic events, non-periodic events, health and safety events.</summary>
    public enum TipoGrupoRegistroeSocial
    {
        [Description("Eventos de tabelas e periódicos")]
        Eventos_Periodicos_Tabelas = 1,
        [Description("Eventos não periódicos")]
        Eventos_Nao_Periodicos_PENP = 2,
        [Description("Eventos de SST")]
        Registro_Eventos_SST_EPI = 3,
    }
}
