namespace WK.Windows.Forms
{
    using System;

    public class RowSelectionChangedEventArgs : EventArgs
    {
        public RowSelectionChangedEventArgs(int[] linhas)
        {
            Linhas = linhas;
        }

        /// <summary>The rows now selected, numbered from 1.</summary>
        public int[] Linhas { get; }
    }
}
