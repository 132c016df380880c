namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>The grid of records that have a dated history.</summary>
    public class HistoricoAtivacaoExGrid : WKGrid
    {
    }
}
