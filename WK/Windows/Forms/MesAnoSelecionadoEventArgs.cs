namespace WK.Windows.Forms
{
    using System;

    /// <summary>A tree's month node was chosen.</summary>
    public class MesAnoSelecionadoEventArgs : EventArgs
    {
        public MesAnoSelecionadoEventArgs(MesAno mesAno)
        {
            MesAno = mesAno;
        }

        public MesAno MesAno { get; }
    }
}
