namespace WK.Radar.Windows
{
    using System;
    using WK.Radar.Objetos;

    /// <summary>The department whose node was checked or unchecked.</summary>
    public class DepartamentoTreeViewEventArgs : EventArgs
    {
        public DepartamentoTreeViewEventArgs(Departamento departamento)
        {
            Departamento = departamento;
        }

        public Departamento Departamento { get; }
    }
}
