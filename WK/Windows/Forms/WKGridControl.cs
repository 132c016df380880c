namespace WK.Windows.Forms
{
    using Syncfusion.Windows.Forms.Grid;

    /// <summary>The grid control inside a WKGrid; each row's Tag is the record it shows.</summary>
    public class WKGridControl : GridControl
    {
        /// <summary>The records listed: its WKGrid's DataSource.</summary>
        public new object DataSource
        {
            get { return (Parent as WKGrid)?.DataSource; }
            set
            {
                if (Parent is WKGrid grid)
                    grid.DataSource = value;
            }
        }
    }
}
