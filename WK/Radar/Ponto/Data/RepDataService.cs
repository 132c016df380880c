/*
 * Reads one clock's stored record by company and id through a shared instance.
 */
namespace WK.Radar.Ponto.Data
{
    using WK.Dados;
    using WK.Radar.Data;
    using WK.Radar.Ponto.Objetos.REPs;

    public class RepDataService : RadarDataService
    {
        public static RepDataService Instance { get; } = new RepDataService();

        /// <summary>
        /// Returns whatever Repositorio.Le gives for an id that is not stored.
        /// </summary>
        public Rep Le(AbreEmpresaResult empresa, ushort id) => Repositorio.Le<Rep>(empresa.Id, id);
    }
}
