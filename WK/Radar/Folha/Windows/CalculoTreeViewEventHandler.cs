/*
 * Defines the signature of handlers for calculation tree-view events.
 */
namespace WK.Radar.Folha.Windows
{
    public delegate void CalculoTreeViewEventHandler(object sender, CalculoTreeViewEventArgs e);
}
