/*
 * Defines the handler for sheet events; unlike the usual event pattern, it takes no sender.
 */
namespace WK.Radar.Folha.Windows
{
    public delegate void FolhaFuncionarioEventHandler(FolhaFuncionarioEventArgs e);
}
