namespace WK.Radar.Folha.Objetos
{
    using WK.Radar.Objetos;
    using WK.Remoting;

    /// <summary>A calculation of additions/deductions: of which kind of payroll, and whether they are calculated or removed.</summary>
    public class ParametrosAcrescimos : ParametrosBeneficio
    {
        public ParametrosAcrescimos(RemoteEventHandler progressBarHandler) : base(progressBarHandler)
        {
        }

        public bool CalcularAcrescimos { get; set; }

        public TipoFolha TipoFolha { get; set; }
    }
}
