namespace WK.Radar.Windows
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Exports the CATs of the filter (a CATFiltro) in the format ImportacaoCAT reads.</summary>
    public class ExportacaoCAT : RadarExportacao
    {
        public override int Exporta(string arquivo)
        {
            using (var biz = new CATBiz(RadarInstance.EmpresaAtual))
                return Grava(arquivo, biz.Busca((CATFiltro) Filtro ?? new CATFiltro()));
        }
    }
}
