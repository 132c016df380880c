/*
 * Binds municipality access to a company and adds no members of its own.
 */
namespace WK.Radar.Biz
{
    using WK.Radar.Objetos;

    /// <summary>The company's municipalities.</summary>
    public class MunicipioBiz : RadarBiz
    {
        public MunicipioBiz(Empresa empresa) : base(empresa)
        {
        }
    }
}
