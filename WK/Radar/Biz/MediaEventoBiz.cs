namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>The company's averages that payroll items may be paid by.</summary>
    public class MediaEventoBiz : RadarBiz
    {
        public MediaEventoBiz(Empresa empresa) : base(empresa)
        {
        }

        public List<MediaEvento> Busca() => Lista<MediaEvento>().OrderBy(m => m.Codigo).ToList();

        public MediaEvento Le(int id, bool carregaEventos) => Le<MediaEvento>(id);
    }
}
