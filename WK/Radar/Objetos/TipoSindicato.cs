/*
 * Tells whether a union speaks for employees or for employers; its members carry no display
 * labels.
 */
namespace WK.Radar.Objetos
{
    public enum TipoSindicato
    {
        Empregados,
        Patronal
    }
}
