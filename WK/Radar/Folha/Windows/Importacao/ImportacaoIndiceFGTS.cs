/*
 * Reads FGTS index records from a file and writes each one for the current company. Each record's
 * id is set beforehand from the stored index of the same month. The result counts the records
 * written.
 */
namespace WK.Radar.Folha.Windows.Importacao
{
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Imports FGTS indexes: an index whose month exists replaces it, any other is added.</summary>
    public class ImportacaoIndiceFGTS : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            int importados = 0;
            using (var biz = new IndiceFGTSBiz(RadarInstance.EmpresaAtual))
                foreach (var indice in LeRegistros<IndiceFGTS>(arquivo))
                {
                    // Existe gives the stored index of that month or null.
                    var existente = biz.Existe(indice.Competencia);
                    // Id 0 marks a new record; a stored id makes Grava overwrite that month.
                    indice.Id = existente == null ? 0 : existente.Id;
                    // A foreach variable can't be passed by ref, so Grava receives this copy.
                    var gravado = indice;
                    biz.Grava(ref gravado);
                    importados++;
                }
            return importados;
        }
    }
}
