// Stand-in for Syncfusion's GridHorizontalAlignment: how a cell's text is aligned.
namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridHorizontalAlignment
    {
        Left,
        Center,
        Right,
    }
}
