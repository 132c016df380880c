namespace WK.Radar.Folha.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;

    /// <summary>The calculation nodes chosen (their Tag is the Calculo) and the sheets of the calculation.</summary>
    public class CalculoTreeViewEventArgs : EventArgs
    {
        public CalculoTreeViewEventArgs(TreeNode[] nodes, FolhaFuncionarioCollection folhas)
        {
            Nodes = nodes;
            Folhas = folhas;
        }

        public TreeNode[] Nodes { get; }

        public FolhaFuncionarioCollection Folhas { get; }
    }
}
