namespace WK.Radar.Biz.Interfaces
{
    using WK.Radar.Folha.Objetos;

    /// <summary>The service that processes payroll sheets (its implementation may run in another process).</summary>
    public interface IImportaCalculoBiz
    {
        void ProcessaFolha(ref ParametrosComposicaoValores parametros);
    }
}
