namespace WK.Radar.Windows
{
    using System;

    /// <summary>The company whose node was checked or unchecked.</summary>
    public class EmpresaTreeViewEventArgs : EventArgs
    {
        public EmpresaTreeViewEventArgs(AbreEmpresaResult empresa)
        {
            Empresa = empresa;
        }

        public AbreEmpresaResult Empresa { get; }
    }
}
