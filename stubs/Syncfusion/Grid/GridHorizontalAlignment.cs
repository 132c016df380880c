// Stand-in for Syncfusion's GridHorizontalAlignment (no registry serves Syncfusion).
namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridHorizontalAlignment
    {
        Left,
        Center,
        Right
    }
}
