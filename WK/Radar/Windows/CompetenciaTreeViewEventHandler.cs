/*
 * Signature of handlers that receive the chosen month as CompetenciaTreeViewEventArgs.
 */
namespace WK.Radar.Windows
{
    public delegate void CompetenciaTreeViewEventHandler(object sender, CompetenciaTreeViewEventArgs e);
}
