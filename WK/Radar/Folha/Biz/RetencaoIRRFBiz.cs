namespace WK.Radar.Folha.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The income-tax withholding codes, one table for all companies (stored under company 0).</summary>
    public class RetencaoIRRFBiz : RadarBiz
    {
        public RetencaoIRRFBiz(Empresa empresa) : base(empresa)
        {
        }

        public IList<RetencaoIRRF> Busca() => Repositorio.Lista<RetencaoIRRF>(0);

        /// <summary>The code's record, or null.</summary>
        public RetencaoIRRF Le(ushort codigo) => Busca().FirstOrDefault(r => r.Codigo == codigo);
    }
}
