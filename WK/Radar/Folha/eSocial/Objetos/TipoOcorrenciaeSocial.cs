/*
 * Two kinds of eSocial occurrence: a warning or an error.
 */
namespace WK.Radar.Folha.eSocial.Objetos
{
    public enum TipoOcorrenciaeSocial
    {
        Aviso,
        Erro,
    }
}
