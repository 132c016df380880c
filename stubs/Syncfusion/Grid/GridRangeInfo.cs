// Stand-in for Syncfusion's GridRangeInfo (no registry serves Syncfusion): here only whole rows,
// 1-based.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridRangeInfo
    {
        private GridRangeInfo(int top, int bottom)
        {
            Top = top;
            Bottom = bottom;
        }

        public int Top { get; }

        public int Bottom { get; }

        public static GridRangeInfo Row(int rowIndex) => new GridRangeInfo(rowIndex, rowIndex);

        public static GridRangeInfo Rows(int top, int bottom) => new GridRangeInfo(top, bottom);
    }
}
