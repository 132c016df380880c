namespace WK.Radar.Biz
{
    using System;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The company's holidays and business days.</summary>
    public class FeriadoBiz : RadarBiz
    {
        public FeriadoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// The business day of the branch nearest the date: the date itself when it is one, else the
        /// next one (posterior) or the one before; Saturdays count as business days unless
        /// sabadoNaoUtil.
        /// </summary>
        public DateTime GetDiaUtil(int idFilial, DateTime data, bool posterior, bool sabadoNaoUtil)
        {
            var feriados = Lista<Feriado>().Where(f => f.IdFilial == 0 || f.IdFilial == idFilial).Select(f => f.Data.Date).ToList();
            var dia = data.Date;
            while (dia.DayOfWeek == DayOfWeek.Sunday || (sabadoNaoUtil && dia.DayOfWeek == DayOfWeek.Saturday) || feriados.Contains(dia))
                dia = dia.AddDays(posterior ? 1 : -1);
            return dia;
        }
    }
}
