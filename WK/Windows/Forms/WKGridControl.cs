namespace WK.Windows.Forms
{
    using Syncfusion.Windows.Forms.Grid;

    /// <summary>The grid control inside a WKGrid; each row's Tag is the record it shows.</summary>
    public class WKGridControl : GridControl
    {
        /// <summary>Shows or hides the column from the next reload of its grid.</summary>
        public void MostraColuna(WKGridColumn coluna, bool mostra)
        {
            coluna.Visible = mostra;
        }
    }
}
