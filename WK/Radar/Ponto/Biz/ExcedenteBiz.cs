/*
 * Reads the stored Excedente rows through RadarBiz's Lista and returns every row, with no filter.
 */
namespace WK.Radar.Ponto.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos;

    public class ExcedenteBiz : RadarBiz
    {
        public ExcedenteBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The rules, by id.</summary>
        public List<Excedente> Busca() => Lista<Excedente>();
    }
}
