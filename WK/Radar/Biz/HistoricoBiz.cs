/*
 * Gives the company's históricos, either one by id or all of them unsorted, through the base
 * class's generic read and list calls.
 */
namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>The company's reasons (históricos).</summary>
    public class HistoricoBiz : RadarBiz
    {
        public HistoricoBiz(Empresa empresa) : base(empresa)
        {
        }

        public Historico Le(int id) => Le<Historico>(id);

        public List<Historico> Busca() => Lista<Historico>();
    }
}
