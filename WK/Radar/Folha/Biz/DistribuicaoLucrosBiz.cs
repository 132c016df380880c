/*
 * Stores profit-sharing values per year and employee, keeping only the manual values, and finds
 * records by that pair rather than by id.
 */
namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The employees' profit-sharing values per year; only the manual ones are kept, the payroll's are read from it.</summary>
    public class DistribuicaoLucrosBiz : RadarBiz
    {
        public DistribuicaoLucrosBiz(Empresa empresa) : base(empresa)
        {
        }

        public DistribuicaoLucros[] Busca(DistribuicaoLucrosFiltro filtro) => Lista<DistribuicaoLucros>().ToArray();

        /// <summary>The employee's record of the year, null where none.</summary>
        public DistribuicaoLucros Le(ushort ano, uint idFuncionario) => Lista<DistribuicaoLucros>().FirstOrDefault(d => d.Ano == ano && d.IdFuncionario == idFuncionario);

        public void Grava(ref DistribuicaoLucros distribuicao)
        {
            // Works on a copy holding only the manual values; the caller's reference then points
            // to that copy.
            var gravada = new DistribuicaoLucros(distribuicao);
            gravada.SetValores(distribuicao.GetValores().Where(v => v.TipoValor == TipoDistribuicaoValor.Manual));
            // The year and employee pair decides the id: a record already stored for it is
            // overwritten, otherwise a new id is taken.
            var existente = Le(gravada.Ano, gravada.IdFuncionario);
            gravada.Id = existente != null ? existente.Id : NovoId<DistribuicaoLucros>();
            Grava(gravada.Id, gravada);
            distribuicao = gravada;
        }

        public void Exclui(DistribuicaoLucros distribuicao)
        {
            // Deletes by year and employee, not by the passed object's id; nothing happens when no
            // record exists.
            var existente = Le(distribuicao.Ano, distribuicao.IdFuncionario);
            if (existente != null)
                Exclui<DistribuicaoLucros>(existente.Id);
        }
    }
}
