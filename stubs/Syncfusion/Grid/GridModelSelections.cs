// Stand-in for Syncfusion's GridModelSelections (no registry serves Syncfusion): the grid's
// selected ranges, here the DataGridView's selected rows.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridModelSelections
    {
        private readonly GridControl grid;

        public GridModelSelections(GridControl grid)
        {
            this.grid = grid;
        }

        public void Clear() => grid.ClearSelection();

        /// <summary>Selects the range's row.</summary>
        public void Add(GridRangeInfo range)
        {
            if (range.Top >= 1 && range.Top <= grid.Rows.Count)
                grid.Rows[range.Top - 1].Selected = true;
        }

        /// <summary>The selected ranges; here only cleared.</summary>
        public GridModelSelections Ranges => this;

        /// <summary>Selects (or unselects) the range's rows.</summary>
        public void SelectRange(GridRangeInfo range, bool select)
        {
            for (int i = range.Top; i <= range.Bottom && i <= grid.Rows.Count; i++)
                if (i >= 1)
                    grid.Rows[i - 1].Selected = select;
        }
    }
}
