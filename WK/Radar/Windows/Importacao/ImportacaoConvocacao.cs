/*
 * Reads Convocacao records from the file through the base generic Importa, saving each with one
 * ConvocacaoBiz for the open company, and returns the base call's result.
 */
namespace WK.Radar.Windows.Importacao
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Imports call-ups: one whose code exists replaces it, any other is added.</summary>
    public class ImportacaoConvocacao : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new ConvocacaoBiz(RadarInstance.EmpresaAtual))
                return Importa<Convocacao>(arquivo, convocacao =>
                {
                    // Deleted call-ups are searched too, so a code that matches a deleted one
                    // takes its Id.
                    var existente = biz.Busca(new ConvocacaoFiltro { ConsiderarExcluidos = true }).FirstOrDefault(c => c.Codigo.Equals(convocacao.Codigo));
                    convocacao.Id = existente == null ? 0 : existente.Id;
                    biz.Grava(ref convocacao);
                });
        }
    }
}
