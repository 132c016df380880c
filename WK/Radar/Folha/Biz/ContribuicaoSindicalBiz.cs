/*
 * Looks up, saves and deletes the company's union dues records. Searches filter by year, union,
 * employees and a year range taken from the filter's dates, with zero, an empty list or
 * DateTime.MinValue meaning no filter on that field.
 */
namespace WK.Radar.Folha.Biz
{
    using System;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The open company's union dues, one record a year and union.</summary>
    public class ContribuicaoSindicalBiz : RadarBiz
    {
        public ContribuicaoSindicalBiz(Empresa empresa) : base(empresa)
        {
        }

        public ContribuicaoSindical[] Busca(ContribuicaoSindicalFiltro filtro)
        {
            // Only the years of the dates are compared, so a range from March to June of one year
            // matches all that year's records.
            return Lista<ContribuicaoSindical>().Where(c =>
                (filtro.Ano == 0 || c.Ano == filtro.Ano)
                && (filtro.IdSindicato == 0 || c.IdSindicato == filtro.IdSindicato)
                && (filtro.Funcionarios.Count == 0 || c.TemFuncionarios(filtro.Funcionarios.ToArray()))
                && (filtro.DataInicial == DateTime.MinValue || c.Ano >= filtro.DataInicial.Year)
                && (filtro.DataFinal == DateTime.MinValue || c.Ano <= filtro.DataFinal.Year))
                .OrderBy(c => c.Ano).ThenBy(c => c.IdSindicato).ToArray();
        }

        /// <summary>The record of the union and year, or null.</summary>
        public ContribuicaoSindical Existe(ushort idSindicato, ushort ano) => Lista<ContribuicaoSindical>().FirstOrDefault(c => c.IdSindicato == idSindicato && c.Ano == ano);

        public void Grava(ref ContribuicaoSindical contribuicao)
        {
            // Id 0 marks a new record, which gets a fresh id before storing.
            if (contribuicao.Id == 0)
                contribuicao.Id = (uint) NovoId<ContribuicaoSindical>();
            Grava((int) contribuicao.Id, contribuicao);
            // The caller's reference is replaced by the record read back from storage.
            contribuicao = Le<ContribuicaoSindical>((int) contribuicao.Id);
        }

        public void Exclui(ref ContribuicaoSindical contribuicao) => Exclui<ContribuicaoSindical>((int) contribuicao.Id);
    }
}
