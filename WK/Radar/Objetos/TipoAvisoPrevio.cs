/*
 * How notice was given: worked through or paid in lieu.
 */
namespace WK.Radar.Objetos
{
    public enum TipoAvisoPrevio
    {
        Trabalhado,
        Indenizado,
    }
}
