/*
 * Callback signature that takes only the event arguments and no sender.
 */
namespace WK.Radar.Biz.Internal
{
    public delegate void ParametroProcessadoEventHandler(ParametroProcessadoEventArgs e);
}
