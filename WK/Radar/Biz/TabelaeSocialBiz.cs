/*
 * Lists the company's eSocial payroll-item tables, ordered by id, as a new list on each call.
 */
namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The company's eSocial tables of payroll items.</summary>
    public class TabelaeSocialBiz : RadarBiz
    {
        public TabelaeSocialBiz(Empresa empresa) : base(empresa)
        {
        }

        public List<TabelaeSocial> Busca() => Lista<TabelaeSocial>().OrderBy(t => t.Id).ToList();
    }
}
