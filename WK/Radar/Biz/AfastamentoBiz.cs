/*
 * Ties the leave business object to one company through the RadarBiz base.
 */
namespace WK.Radar.Biz
{
    using WK.Radar.Objetos;

    /// <summary>The company's leaves.</summary>
    public class AfastamentoBiz : RadarBiz
    {
        public AfastamentoBiz(Empresa empresa) : base(empresa)
        {
        }
    }
}
