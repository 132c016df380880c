using WK.Radar.Objetos;
using WK.Remoting;

namespace FPCompVal
{
    /// <summary>
    /// Tag of a save that processes the sheets of a calculation (rebuilds their totals) instead of
    /// storing them; RemoteEventHandler hears the processing's progress.
    /// </summary>
    public class GravacaoComposicaoTag
    {
        public GravacaoComposicaoTag(Calculo calculo, RemoteEventHandler remoteEventHandler)
        {
            Calculo = calculo;
            RemoteEventHandler = remoteEventHandler;
        }

        public Calculo Calculo { get; }

        public RemoteEventHandler RemoteEventHandler { get; }
    }
}
