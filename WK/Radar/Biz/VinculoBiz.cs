/*
 * Reads the company's employment bonds by id, or lists all of them ordered by code.
 */
namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The company's employment bonds.</summary>
    public class VinculoBiz : RadarBiz
    {
        public VinculoBiz(Empresa empresa) : base(empresa)
        {
        }

        public List<Vinculo> Busca() => Lista<Vinculo>().OrderBy(v => v.Codigo).ToList();

        public Vinculo Le(int id) => Le<Vinculo>(id);
    }
}
