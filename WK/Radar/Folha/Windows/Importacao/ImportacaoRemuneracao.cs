/*
 * Reads third parties' pay records from a file through the inherited Importa, whose result is
 * returned. For each record it writes every monthly pay, after matching the month to what is
 * already stored for that third party.
 */
namespace WK.Radar.Folha.Windows.Importacao
{
    using System.Linq;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Imports third parties' pay records: a month the third party already has replaces it, any other is added.</summary>
    public class ImportacaoRemuneracao : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new RemuneracaoBiz(RadarInstance.EmpresaAtual))
                return Importa<RemuneracaoTerceiro>(arquivo, registro =>
                {
                    // All stored pay is searched for this third party on each record; none found
                    // gives an empty array, so every month is added.
                    var existentes = biz.Busca().FirstOrDefault(r => r.IdTerceiro == registro.IdTerceiro)?.GetRemuneracoes() ?? new Remuneracao[0];
                    foreach (var mes in registro.GetRemuneracoes())
                    {
                        // The foreach variable can't be passed by ref to Grava, hence this copy.
                        var remuneracao = mes;
                        // Months are matched with Competencia.Equals; no match leaves id 0, so
                        // Grava adds the month.
                        remuneracao.Id = existentes.FirstOrDefault(r => r.Competencia.Equals(mes.Competencia))?.Id ?? 0;
                        biz.Grava(registro.IdTerceiro, ref remuneracao);
                    }
                });
        }
    }
}
