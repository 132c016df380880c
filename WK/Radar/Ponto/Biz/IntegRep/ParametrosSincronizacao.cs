/*
 * Carries the clocks, chosen items and progress handler for Sincronizar and GetFuncionariosRep.
 */
namespace WK.Radar.Ponto.Biz.IntegRep
{
    using System.Collections.Generic;
    using WK.Radar.Ponto.Objetos.REPs;
    using WK.Remoting;

    public class ParametrosSincronizacao
    {
        /// <summary>
        /// A set of flags, each bit tested on its own.
        /// </summary>
        public OpcoesSincronizacao OpcoesSincronizacao { get; set; }

        /// <summary>
        /// Starts empty, so with no clocks added nothing is sent.
        /// </summary>
        public List<Rep> Reps { get; set; } = new List<Rep>();

        public RemoteEventHandler ProgressBarHandler { get; set; }
    }
}
