// Stand-in for Syncfusion's GridScrollbarMode: when a grid shows a scroll bar.
namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridScrollbarMode
    {
        Automatic,
    }
}
