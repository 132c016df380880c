/*
 * Carries the clock to query and the progress handler for BuscaStatusReps.
 */
namespace WK.Radar.Ponto.Biz.IntegRep
{
    using WK.Radar.Ponto.Objetos.REPs;
    using WK.Remoting;

    public class ParametrosBuscaStatus
    {
        public Rep Rep { get; set; }

        public RemoteEventHandler ProgressBarHandler { get; set; }
    }
}
