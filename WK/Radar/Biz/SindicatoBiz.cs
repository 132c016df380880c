/*
 * Reads and lists unions. Only employees' unions are read from storage, so any other TipoSindicato
 * lists nothing. The list is materialised, so callers get a fixed snapshot.
 */
namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    public class SindicatoBiz : RadarBiz
    {
        public SindicatoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The employees' union of the id, or null.</summary>
        public Sindicato Le(ushort id) => Le<SindicatoEmpregados>(id);

        public IEnumerable<Sindicato> Busca(TipoSindicato tipo)
        {
            return tipo == TipoSindicato.Empregados ? Lista<SindicatoEmpregados>().Cast<Sindicato>().ToList() : new List<Sindicato>();
        }
    }
}
