namespace WK.Radar.Biz
{
    using System.Collections.Generic;
    using WK.Radar.Objetos;

    /// <summary>The company's cost centres.</summary>
    public class CentroCustoBiz : RadarBiz
    {
        public CentroCustoBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<CentroCusto> Busca() => Lista<CentroCusto>();
    }
}
