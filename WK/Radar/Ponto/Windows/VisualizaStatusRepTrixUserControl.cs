/*
 * Passes the StatusRep straight to VisualizaStatusRep and adds nothing of its own.
 */
namespace WK.Radar.Ponto.Windows
{
    using WK.Radar.Ponto.Biz.IntegRep;

    /// <summary>A Clock (Trix) clock's status.</summary>
    public class VisualizaStatusRepTrixUserControl : VisualizaStatusRep
    {
        public VisualizaStatusRepTrixUserControl(StatusRep statusRep) : base(statusRep)
        {
        }
    }
}
