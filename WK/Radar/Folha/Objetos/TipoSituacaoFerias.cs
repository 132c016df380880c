/*
 * Lists the states a vacation can be in.
 */
namespace WK.Radar.Folha.Objetos
{
    public enum TipoSituacaoFerias
    {
        Programada,
        AConfirmar,
        Confirmada,
        EmRemarcacao,
        Gozada,
        Cancelada,
    }
}
