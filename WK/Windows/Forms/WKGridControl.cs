namespace WK.Windows.Forms
{
    using Syncfusion.Windows.Forms.Grid;

    /// <summary>The grid control inside a WKGrid; each row's Tag is the record it shows.</summary>
    public class WKGridControl : GridControl
    {
        /// <summary>Each cell's text is asked again (LoadCellStyle) whenever it is painted.</summary>
        public bool ForcarLoadCellStyle { get; set; }

        /// <summary>The record of the row (1-based).</summary>
        public object GetDataSourceFromRow(int rowIndex) => rowIndex >= 1 && rowIndex <= Rows.Count ? Rows[rowIndex - 1].Tag : null;
    }
}
