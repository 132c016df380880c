namespace WK.Radar.Ponto.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Ponto.Objetos.REPs;

    /// <summary>The time clocks' logs, one per clock.</summary>
    public class LogBiz : RadarBiz
    {
        public LogBiz(Empresa empresa) : base(empresa)
        {
        }

        public IEnumerable<LogRep> LeTodos() => Lista<LogRep>();

        public void Grava(LogRep log) => Grava(log.IdRep, log);
    }
}
