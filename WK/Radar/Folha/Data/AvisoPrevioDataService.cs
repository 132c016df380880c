/*
 * Lists an opened company's notice-period records from the repository through a shared instance,
 * keeping those of the filter's employees, or all when the filter names none.
 */
namespace WK.Radar.Folha.Data
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Data;
    using WK.Radar.Folha.Objetos;

    public class AvisoPrevioDataService : RadarDataService
    {
        public static AvisoPrevioDataService Instance { get; } = new AvisoPrevioDataService();

        public IEnumerable<AvisoPrevio> Busca(AbreEmpresaResult empresa, AvisoPrevioFiltro filtro) =>
            Repositorio.Lista<AvisoPrevio>(empresa.Id).Where(a => filtro.Funcionarios.Count == 0 || filtro.Funcionarios.Contains(a.IdFuncionario));
    }
}
