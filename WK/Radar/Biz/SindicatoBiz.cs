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

        public IEnumerable<Sindicato> Busca(TipoSindicato tipo)
        {
            return tipo == TipoSindicato.Empregados ? Lista<SindicatoEmpregados>().Cast<Sindicato>().ToList() : new List<Sindicato>();
        }
    }
}
