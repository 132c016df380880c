// Stand-in for Syncfusion's GridCellClickEventHandler (no registry serves Syncfusion).
namespace Syncfusion.Windows.Forms.Grid
{
    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);
}
