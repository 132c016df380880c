namespace WK.Radar.Folha.Biz.Helpers
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Reads employees for the payroll programs of the company.</summary>
    public class FuncionarioFolhaHelper : RadarBiz
    {
        public FuncionarioFolhaHelper(Empresa empresa) : base(empresa)
        {
        }
    }
}
