namespace WK.Radar.Objetos
{
    /// <summary>The eSocial tables that the pickers read.</summary>
    public enum TipoTabelaESocial
    {
        CodigosAcidente,
        Agentes1202,
        Partes1206,
        Cids,
        SituacoesGeradoras,
        AgentesNocivosExposicao,
        ValidacaoNossa_AgenteNocivoPRPCat,
    }
}
