// Stand-in for Syncfusion's GridHorizontalAlignment: a cell's horizontal alignment.
namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridHorizontalAlignment
    {
        Left,
        Center,
        Right,
    }
}
