namespace WK.Windows.Forms
{
    using System;
    using Syncfusion.Windows.Forms.Grid;

    /// <summary>Asks for the text and look of one cell: the column, the record of the row and its style.</summary>
    public class LoadCellStyleEventArgs : EventArgs
    {
        public LoadCellStyleEventArgs(WKGridColumn column, object dataSource, GridStyleInfo style, int rowIndex, int colIndex)
        {
            Column = column;
            DataSource = dataSource;
            Style = style;
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }

        public WKGridColumn Column { get; }

        public object DataSource { get; }

        public GridStyleInfo Style { get; }

        public int RowIndex { get; }

        public int ColIndex { get; }
    }
}
