namespace WK.Radar.Folha.Biz.Helpers
{
    using System;
    using WK.Radar.Objetos;

    /// <summary>The payroll's look-ups of the company's employees.</summary>
    public class FuncionarioFolhaHelper : IDisposable
    {
        public FuncionarioFolhaHelper(Empresa empresa)
        {
            Empresa = empresa;
        }

        public Empresa Empresa { get; }

        public void Dispose()
        {
        }
    }
}
