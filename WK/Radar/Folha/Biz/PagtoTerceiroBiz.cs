namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The open company's payments to third parties.</summary>
    public class PagtoTerceiroBiz : RadarBiz
    {
        public PagtoTerceiroBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>Whether a payment to the filter's third party exists.</summary>
        public bool Existe(PagtoTerceiroFiltro filtro)
        {
            return Lista<PagtoTerceiro>().Any(p => p.IdTerceiro == filtro.IdTerceiro);
        }
    }
}
