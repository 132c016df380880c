// Stand-in for Syncfusion's GridStyleInfo: the look and text of one cell.
namespace Syncfusion.Windows.Forms.Grid
{
    using System.Drawing;

    public class GridStyleInfo
    {
        public string Text { get; set; }

        public Color TextColor { get; set; } = Color.Empty;

        public Color BackColor { get; set; } = Color.Empty;

        public object CellValue { get; set; }

        public string CellType { get; set; }
    }
}
