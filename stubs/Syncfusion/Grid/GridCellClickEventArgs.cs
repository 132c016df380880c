// Stand-in for Syncfusion's GridCellClickEventArgs (no registry serves Syncfusion): the clicked
// cell, 1-based as in the grid's own numbering.
namespace Syncfusion.Windows.Forms.Grid
{
    using System;

    public class GridCellClickEventArgs : EventArgs
    {
        public GridCellClickEventArgs(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }

        public int RowIndex { get; }

        public int ColIndex { get; }
    }

    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);
}
