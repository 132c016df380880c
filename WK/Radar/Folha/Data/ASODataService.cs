/*
 * Lists an opened company's ASO records from the repository, narrowed to one employee unless the
 * filter's employee id is 0.
 */
namespace WK.Radar.Folha.Data
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Data;
    using WK.Radar.Folha.Objetos;

    public class ASODataService : RadarDataService
    {
        public IEnumerable<WK.Radar.Objetos.ASOEmpregado> Busca(AbreEmpresaResult empresa, ASOFiltro filtro) =>
            Repositorio.Lista<WK.Radar.Objetos.ASOEmpregado>(empresa.Id).Where(a => filtro.IdFuncionario == 0 || a.IdFuncionario == filtro.IdFuncionario);
    }
}
