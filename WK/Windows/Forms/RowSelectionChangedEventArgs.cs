namespace WK.Windows.Forms
{
    using System;

    /// <summary>The rows now selected in a grid, numbered from 1.</summary>
    public class RowSelectionChangedEventArgs : EventArgs
    {
        public RowSelectionChangedEventArgs(int[] linhas)
        {
            Linhas = linhas;
        }

        /// <summary>The rows now selected, numbered from 1.</summary>
        public int[] Linhas { get; }

        /// <summary>Linhas, as some grids name them.</summary>
        public int[] SelectedRows => Linhas;
    }
}
