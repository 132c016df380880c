/*
 * Reads one exam of an opened company from the repository by id.
 */
namespace WK.Radar.Folha.Data
{
    using WK.Dados;
    using WK.Radar.Data;
    using WK.Radar.Folha.Objetos;

    public class ExameDataService : RadarDataService
    {
        public WK.Radar.Objetos.Exame Le(AbreEmpresaResult empresa, int id) => Repositorio.Le<WK.Radar.Objetos.Exame>(empresa.Id, id);
    }
}
