namespace WK.Radar.Folha.Windows
{
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Exports the payments to third parties of the filter (a PagtoTerceiroFiltro).</summary>
    public class ExportacaoPagamentos : RadarExportacao
    {
        public override int Exporta(string arquivo)
        {
            using (var biz = new PagtoTerceiroBiz(RadarInstance.EmpresaAtual))
                return Grava(arquivo, biz.Busca((PagtoTerceiroFiltro) Filtro ?? new PagtoTerceiroFiltro()));
        }
    }
}
