namespace WK.Radar.Ponto.Biz
{
    using System.Collections.Generic;
    using System.Linq;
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

        /// <summary>The logs of these clocks.</summary>
        public IEnumerable<LogRep> Busca(Rep[] reps) => Lista<LogRep>().Where(l => reps.Any(r => r.Id == l.IdRep));

        public void Grava(LogRep log) => Grava(log.IdRep, log);
    }
}
