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
        Tipo_de_Servico_para_pessoas_fisicas,
        AgentesNocivosExposicao,
        ValidacaoNossa_AgenteNocivoPRPCat,
    }
}
