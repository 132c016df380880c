/*
 * Reads the company's transport lines by id, or finds one by its code, giving null when none has
 * it.
 */
namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The company's transport lines.</summary>
    public class LinhaTransporteBiz : RadarBiz
    {
        public LinhaTransporteBiz(Empresa empresa) : base(empresa)
        {
        }

        public LinhaTransporte Le(ushort id) => Le<LinhaTransporte>(id);

        public LinhaTransporte Existe(ushort codigo) => Lista<LinhaTransporte>().FirstOrDefault(l => l.Codigo == codigo);
    }
}
