namespace WK.Windows.Forms
{
    using Syncfusion.Windows.Forms.Grid;

    /// <summary>The grid control inside a WKGrid; each row's Tag is the record it shows.</summary>
    public class WKGridControl : GridControl
    {
    }
}
