/*
 * Carries a sheet and its calculation to handlers; both are set once, in the constructor.
 */
namespace WK.Radar.Folha.Windows
{
    using System;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>An employee's sheet to edit, in its calculation.</summary>
    public class FolhaFuncionarioEventArgs : EventArgs
    {
        public FolhaFuncionarioEventArgs(FolhaFuncionario folhaFuncionario, Calculo calculo)
        {
            FolhaFuncionario = folhaFuncionario;
            Calculo = calculo;
        }

        public FolhaFuncionario FolhaFuncionario { get; }

        public Calculo Calculo { get; }
    }
}
