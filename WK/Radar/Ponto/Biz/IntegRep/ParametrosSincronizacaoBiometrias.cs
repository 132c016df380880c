namespace WK.Radar.Ponto.Biz.IntegRep
{
    using System.Collections.Generic;
    using WK.Radar.Ponto.Objetos.REPs;
    using WK.Remoting;

    public class ParametrosSincronizacaoBiometrias
    {
        public List<Rep> Reps { get; set; } = new List<Rep>();

        /// <summary>The employees of the clocks, with their cards and fingerprints.</summary>
        public IEnumerable<FuncionarioRep> Funcionarios { get; set; } = new FuncionarioRep[0];

        public RemoteEventHandler ProgressBarHandler { get; set; }
    }
}
