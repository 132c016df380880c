namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>The grid of records that carry a history and may be inactive.</summary>
    public class HistoricoAtivacaoExGrid : WKGrid
    {
    }
}
