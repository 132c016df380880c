/*
 * Lists an opened company's vacations from the repository through a shared instance, keeping those
 * of the filter's employees, or all when the filter names none.
 */
namespace WK.Radar.Folha.Data
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Data;
    using WK.Radar.Folha.Objetos;

    public class FeriasDataService : RadarDataService
    {
        public static FeriasDataService Instance { get; } = new FeriasDataService();

        /// <summary>The vacations of the filter's employees; one store serves both eSocial environments.</summary>
        public IEnumerable<Ferias> Busca(AbreEmpresaResult empresa, TipoIdentificacaoAmbiente ambiente, FeriasFiltro filtro) =>
            Repositorio.Lista<Ferias>(empresa.Id).Where(f => filtro.Funcionarios.Count == 0 || filtro.Funcionarios.Contains(f.IdFuncionario));
    }
}
