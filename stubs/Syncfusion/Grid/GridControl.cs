// Stand-in for Syncfusion's GridControl (no registry serves Syncfusion): a read-only grid over
// the WinForms DataGridView with the members the suite calls.
using System;

namespace Syncfusion.Windows.Forms.Grid
{
    using System.Windows.Forms;

    public class GridControl : DataGridView
    {
        private int updates;

        public GridControl()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoGenerateColumns = false;
        }

        public GridModelSelections Selections => new GridModelSelections(this);

        /// <summary>Raised when the pointer enters a cell.</summary>
        public event GridCellMouseEventHandler CellMouseHoverEnter;

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);
            CellMouseHoverEnter?.Invoke(this, new GridCellMouseEventArgs(e.RowIndex + 1, e.ColumnIndex + 1));
        }

        /// <summary>Raised when a cell is double-clicked (rows numbered from 1, the header row 0).</summary>
        public new event GridCellClickEventHandler CellDoubleClick;

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            CellDoubleClick?.Invoke(this, new GridCellClickEventArgs(e.RowIndex + 1, e.ColumnIndex + 1));
        }

        /// <summary>Raised when a check box cell is clicked, after its box is toggled.</summary>
        public event GridCellClickEventHandler CheckBoxClick;

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(this[e.ColumnIndex, e.RowIndex] is DataGridViewCheckBoxCell))
                return;
            var cell = this[e.ColumnIndex, e.RowIndex];
            cell.Value = !(cell.Value is bool && (bool) cell.Value);
            CheckBoxClick?.Invoke(this, new GridCellClickEventArgs(e.RowIndex + 1, e.ColumnIndex + 1));
        }

        /// <summary>The vertical scroll bar shows when the rows overflow, as the DataGridView does already.</summary>
        public GridScrollbarMode VScrollBehavior { get; set; }

        public bool IsUpdating => updates > 0;

        public void BeginUpdate()
        {
            updates++;
            SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updates > 0)
                updates--;
            ResumeLayout();
            if (updates == 0)
                Invalidate();
        }

        /// <summary>Scrolls so that the row (1-based, as in the grid's own numbering) is shown.</summary>
        public void ScrollCellInView(int rowIndex, int colIndex)
        {
            int row = rowIndex - 1;
            if (row >= 0 && row < Rows.Count)
                FirstDisplayedScrollingRowIndex = row;
        }

        /// <summary>Columns are numbered as in the real grid: 0 is the row header, 1 the first column. A width under the least (0, with a hidden column) keeps the least.</summary>
        public void SetColWidth(int from, int to, int width)
        {
            for (int i = Math.Max(from, 1); i <= to && i <= Columns.Count; i++)
                Columns[i - 1].Width = Math.Max(width, Columns[i - 1].MinimumWidth);
        }

        public void SetColHidden(int from, int to, bool hide)
        {
            for (int i = Math.Max(from, 1); i <= to && i <= Columns.Count; i++)
                Columns[i - 1].Visible = !hide;
        }
    }
}
