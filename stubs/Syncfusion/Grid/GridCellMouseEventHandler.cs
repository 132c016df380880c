// Stand-in for Syncfusion's GridCellMouseEventHandler (no registry serves Syncfusion).
namespace Syncfusion.Windows.Forms.Grid
{
    public delegate void GridCellMouseEventHandler(object sender, GridCellMouseEventArgs e);
}
