/*
 * Carries the result of opening a company to event handlers; the result is fixed at construction.
 */
namespace WK.Radar
{
    using System;

    public class EmpresaEventArgs : EventArgs
    {
        public EmpresaEventArgs(AbreEmpresaResult empresa)
        {
            Empresa = empresa;
        }

        public AbreEmpresaResult Empresa { get; }
    }
}
