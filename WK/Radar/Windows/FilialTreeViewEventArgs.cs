namespace WK.Radar.Windows
{
    using System;
    using WK.Radar.Objetos;

    public class FilialTreeViewEventArgs : EventArgs
    {
        public FilialTreeViewEventArgs(Filial filial)
        {
            Filial = filial;
        }

        public Filial Filial { get; }
    }
}
