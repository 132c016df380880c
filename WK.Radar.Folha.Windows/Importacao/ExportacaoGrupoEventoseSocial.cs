namespace WK.Radar.Folha.Windows.Importacao
{
    using System.Linq;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>The export of the company's eSocial groups of payroll items, in the format ImportacaoGrupoEventoseSocial reads.</summary>
    public class ExportacaoGrupoEventoseSocial : RadarExportacao
    {
        public override int Exporta(string arquivo)
        {
            using (var biz = new GrupoEventosBiz(RadarInstance.EmpresaAtual))
                return Grava(arquivo, biz.Busca(TipoGrupoEventos.eSocial, true));
        }
    }
}
