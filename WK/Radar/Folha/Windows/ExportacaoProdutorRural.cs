/*
 * Writes to a file the rural-producer purchases found by the filter.
 */
namespace WK.Radar.Folha.Windows
{
    using System.Linq;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Exports the purchases from rural producers of the filter (a PagtoTerceiroFiltro).</summary>
    public class ExportacaoProdutorRural : RadarExportacao
    {
        public override int Exporta(string arquivo)
        {
            // A missing filter is replaced by a default one. OfType keeps only rural-producer
            // payments, and the business object is disposed once Grava returns.
            using (var biz = new PagtoTerceiroBiz(RadarInstance.EmpresaAtual))
                return Grava(arquivo, biz.Busca((PagtoTerceiroFiltro) Filtro ?? new PagtoTerceiroFiltro()).OfType<PagtoTerceiroProdutorRural>().ToList());
        }
    }
}
