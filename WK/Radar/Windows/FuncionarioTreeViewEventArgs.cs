/*
 * Carries the simplified employee of the node chosen in a FuncionarioTreeView, set once when the
 * arguments are built.
 */
namespace WK.Radar.Windows
{
    using System;
    using WK.Radar.Objetos;

    /// <summary>An employee's node was chosen.</summary>
    public class FuncionarioTreeViewEventArgs : EventArgs
    {
        public FuncionarioTreeViewEventArgs(FuncionarioSimplificado funcionario)
        {
            Funcionario = funcionario;
        }

        public FuncionarioSimplificado Funcionario { get; }
    }
}
