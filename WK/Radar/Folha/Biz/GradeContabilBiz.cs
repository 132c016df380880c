/*
 * Reads the company's accounting grids, all of them ordered by code or one by id, which
 * ContabilizacaoBiz uses when posting.
 */
namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The company's accounting grids.</summary>
    public class GradeContabilBiz : RadarBiz
    {
        public GradeContabilBiz(Empresa empresa) : base(empresa)
        {
        }

        public GradeContabil[] Busca() => Lista<GradeContabil>().OrderBy(g => g.Codigo).ToArray();

        public GradeContabil Le(ushort id) => Le<GradeContabil>(id);
    }
}
