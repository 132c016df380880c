/*
 * Signature of handlers that receive an EmpresaTreeViewEventArgs.
 */
namespace WK.Radar.Windows
{
    public delegate void EmpresaTreeViewEventHandler(object sender, EmpresaTreeViewEventArgs e);
}
