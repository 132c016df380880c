namespace WK.Radar.Folha.Biz
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The open company's branches, as the payroll reads them.</summary>
    public class FilialFolhaBiz : FilialBiz
    {
        public FilialFolhaBiz(Empresa empresa) : base(empresa)
        {
        }
    }
}
