namespace WK.Radar.Biz
{
    using WK.Radar.Objetos;

    /// <summary>The company's cost centres.</summary>
    public class CentroCustoBiz : RadarBiz
    {
        public CentroCustoBiz(Empresa empresa) : base(empresa)
        {
        }
    }
}
