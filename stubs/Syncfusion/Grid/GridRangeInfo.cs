// Stand-in for Syncfusion's GridRangeInfo (no registry serves Syncfusion): here only whole rows,
// 1-based.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridRangeInfo
    {
        private GridRangeInfo(int top)
        {
            Top = top;
        }

        public int Top { get; }

        public static GridRangeInfo Row(int rowIndex) => new GridRangeInfo(rowIndex);
    }
}
