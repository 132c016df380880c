/*
 * Reads a company's time-keeping customisation straight from the repository.
 */
namespace WK.Radar.Ponto.Biz
{
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Ponto.Objetos;

    public static class PontoBaseBiz
    {
        public static RadarPersonalizacaoPontoInfo LeInformacoesPersonalizacao(AbreEmpresaResult empresa)
        {
            // Returns null when the company has no stored row.
            return Repositorio.Lista<RadarPersonalizacaoPontoInfo>(empresa.Id).FirstOrDefault();
        }
    }
}
