namespace WK.Windows.Forms
{
    using System;

    /// <summary>A tree's year node was chosen.</summary>
    public class AnoSelecionadoEventArgs : EventArgs
    {
        public AnoSelecionadoEventArgs(int ano)
        {
            Ano = ano;
        }

        public int Ano { get; }
    }
}
