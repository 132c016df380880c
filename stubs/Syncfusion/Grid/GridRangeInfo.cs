// Stand-in for Syncfusion's GridRangeInfo (no registry serves Syncfusion): a range of rows,
// 1-based.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridRangeInfo
    {
        public int Top { get; private set; }

        public int Bottom { get; private set; }

        public static GridRangeInfo Rows(int top, int bottom) => new GridRangeInfo { Top = top, Bottom = bottom };
    }
}
