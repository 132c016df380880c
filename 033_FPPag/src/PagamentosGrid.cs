namespace FPPag
{
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>The grid of payments to third parties.</summary>
    public class PagamentosGrid : WKGrid
    {
        public SindicatoEmpregados SindicatoEmpregados { get; set; }
    }
}
