namespace WK.Radar
{
    using System;
    using WK.Radar.Objetos;

    public class EmpresaEventArgs : EventArgs
    {
        public EmpresaEventArgs(Empresa empresa)
        {
            Empresa = empresa;
        }

        public Empresa Empresa { get; }
    }
}
