namespace WK.Radar.Windows
{
    using System;
    using WK.Radar.Objetos;

    /// <summary>The branch whose node was checked or unchecked.</summary>
    public class FilialTreeViewEventArgs : EventArgs
    {
        public FilialTreeViewEventArgs(Filial filial)
        {
            Filial = filial;
        }

        public Filial Filial { get; }
    }
}
