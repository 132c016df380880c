/*
 * Signature of handlers that receive a DepartamentoTreeViewEventArgs.
 */
namespace WK.Radar.Windows
{
    public delegate void DepartamentoTreeViewEventHandler(object sender, DepartamentoTreeViewEventArgs e);
}
