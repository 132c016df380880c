/*
 * Handler signature for events that pass the sender and an opened-company result.
 */
namespace WK.Radar
{
    public delegate void EmpresaEventHandler(object sender, EmpresaEventArgs e);
}
