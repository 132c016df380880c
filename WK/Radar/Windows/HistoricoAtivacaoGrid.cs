namespace WK.Radar.Windows
{
    using WK.Windows.Forms;

    /// <summary>The list of records that carry an activation history (their Inativo column shows whether they are inactive).</summary>
    public class HistoricoAtivacaoGrid : WKGrid
    {
    }
}
