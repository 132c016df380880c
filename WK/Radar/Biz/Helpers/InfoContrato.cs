namespace WK.Radar.Biz.Helpers
{
    using System;

    /// <summary>When an employee's trial contract and its extension end (zeroed: none).</summary>
    public class InfoContrato
    {
        public DateTime DataTerminoContrato { get; set; }

        public DateTime DataTerminoProrrogacaoContrato { get; set; }
    }
}
