namespace WK.Radar.Folha.eSocial.Registros
{
    /// <summary>The base of a batch of events to send to eSocial (no part builds one here).</summary>
    public abstract class eSocialEnvioLoteEventosBase
    {
    }
}
