/*
 * The handler shape for occurrence events; unlike EventHandler, it receives no sender.
 */
namespace WK
{
    public delegate void OcorrenciasEventHandler(OcorrenciasEventArgs e);
}
