namespace WK.Radar.Ponto.Biz.IntegRep
{
    using System;
    using System.Collections.Generic;
    using WK.Radar.Ponto.Objetos.REPs;
    using WK.Remoting;

    /// <summary>The clocks and period to collect; DataInicio and DataFim both MinValue: the whole AFD.</summary>
    public class ParametrosColetaMarcacoes
    {
        public List<Rep> Reps { get; set; } = new List<Rep>();

        public DateTime DataInicio { get; set; }

        public DateTime DataFim { get; set; }

        public RemoteEventHandler ProgressBarHandler { get; set; }
    }
}
