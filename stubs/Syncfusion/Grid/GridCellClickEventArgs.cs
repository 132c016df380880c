// Stand-in for Syncfusion's GridCellClickEventArgs (no registry serves Syncfusion): the cell
// clicked, in the grid's own 1-based numbering (row 0 and column 0 are the headers).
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
}
