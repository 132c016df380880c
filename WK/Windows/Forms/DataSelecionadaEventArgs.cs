namespace WK.Windows.Forms
{
    using System;

    /// <summary>A tree's day node was chosen.</summary>
    public class DataSelecionadaEventArgs : EventArgs
    {
        public DataSelecionadaEventArgs(DateTime data)
        {
            Data = data;
        }

        public DateTime Data { get; }
    }
}
