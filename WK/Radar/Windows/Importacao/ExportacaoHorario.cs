namespace WK.Radar.Windows.Importacao
{
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Exports the work schedules the filter (a HorarioFiltro) picks, with their history.</summary>
    public class ExportacaoHorario : RadarExportacao
    {
        public override int Exporta(string arquivo)
        {
            using (var biz = new HorarioBiz(RadarInstance.EmpresaAtual))
                return Grava(arquivo, biz.Busca(Filtro as HorarioFiltro ?? new HorarioFiltro()));
        }
    }
}
