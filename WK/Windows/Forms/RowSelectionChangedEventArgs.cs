namespace WK.Windows.Forms
{
    using System;

    /// <summary>The rows now selected in a grid, numbered from 1.</summary>
    public class RowSelectionChangedEventArgs : EventArgs
    {
        public RowSelectionChangedEventArgs(int[] selectedRows)
        {
            SelectedRows = selectedRows;
        }

        public int[] SelectedRows { get; }
    }
}
