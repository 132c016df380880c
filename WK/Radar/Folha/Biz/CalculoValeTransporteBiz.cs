namespace WK.Radar.Folha.Biz
{
    using System;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The company's transport-voucher calculations.</summary>
    public class CalculoValeTransporteBiz : RadarBiz
    {
        public CalculoValeTransporteBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The month's calculation with this delivery period, or null.</summary>
        public CalculoValeTransporte Existe(MesAno mesAno, DateTime inicioEntrega, DateTime terminoEntrega) =>
            Lista<CalculoValeTransporte>().FirstOrDefault(c => c.MesAno.Equals(mesAno) && c.InicioEntrega.Date == inicioEntrega.Date && c.TerminoEntrega.Date == terminoEntrega.Date);

        /// <summary>The month's first calculation, or null.</summary>
        public CalculoValeTransporte Existe(MesAno mesAno) => Lista<CalculoValeTransporte>().FirstOrDefault(c => c.MesAno.Equals(mesAno));
    }
}
