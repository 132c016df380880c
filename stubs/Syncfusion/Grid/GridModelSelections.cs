// Stand-in for Syncfusion's GridModelSelections: the selected ranges of a grid.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridModelSelections
    {
        private readonly GridControl grid;

        public GridModelSelections(GridControl grid)
        {
            this.grid = grid;
        }

        public void Clear()
        {
            grid.ClearSelection();
        }
    }
}
