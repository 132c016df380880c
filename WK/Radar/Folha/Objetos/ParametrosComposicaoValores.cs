namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Objetos;
    using WK.Remoting;

    /// <summary>What a composition of values processes or stores: the company, the calculation, the sheets, and who hears its progress.</summary>
    public class ParametrosComposicaoValores
    {
        public ParametrosComposicaoValores(Empresa empresa, FolhaFuncionarioCollection folhas, Calculo calculo, RemoteEventHandler progressBarHandler, ProgressBarEventArgs progressEventArgs)
        {
            Empresa = empresa as WK.Radar.AbreEmpresaResult ?? new WK.Radar.AbreEmpresaResult(empresa, WK.Radar.RadarInstance.Modulo);
            FolhaFuncionarioCollection = folhas ?? new FolhaFuncionarioCollection();
            Calculo = calculo;
            ProgressBarHandler = progressBarHandler;
            // A handler of the progress is given the progress it hears.
            ProgressEventArgs = progressEventArgs ?? (progressBarHandler == null ? null : new ProgressBarEventArgs(0));
        }

        public WK.Radar.AbreEmpresaResult Empresa { get; set; }

        public Calculo Calculo { get; set; }

        public FolhaFuncionarioCollection FolhaFuncionarioCollection { get; set; }

        public RemoteEventHandler ProgressBarHandler { get; set; }

        public ProgressBarEventArgs ProgressEventArgs { get; set; }
    }
}
