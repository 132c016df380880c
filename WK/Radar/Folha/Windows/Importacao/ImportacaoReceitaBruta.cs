/*
 * Reads branch records from a file, each carrying its monthly gross revenues, and writes every
 * revenue for the current company. Each month is first matched to what that branch already has
 * stored. The result counts branches, not months: a file with 2 branches of 12 months each returns
 * 2.
 */
namespace WK.Radar.Folha.Windows.Importacao
{
    using System.Linq;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Imports branches' gross revenues: a month the branch has replaces it, any other is added.</summary>
    public class ImportacaoReceitaBruta : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            int importados = 0;
            using (var biz = new ReceitaBrutaBiz(RadarInstance.EmpresaAtual))
                foreach (var filial in LeRegistros<ReceitaBrutaFilial>(arquivo))
                {
                    // The stored branch is found by id on every record read; a branch with no
                    // stored data gives an empty array, so all its months are added.
                    var existentes = biz.BuscaFilial().FirstOrDefault(f => f.Id == filial.Id)?.GetReceitasBrutas() ?? new ReceitaBruta[0];
                    foreach (var receita in filial.GetReceitasBrutas())
                    {
                        // A month matched by MesAno reuses its stored id; id 0 makes Grava add it.
                        receita.Id = existentes.FirstOrDefault(r => r.MesAno == receita.MesAno)?.Id ?? 0;
                        // Grava takes a ref, which a foreach variable can't supply, so it gets
                        // this copy.
                        var gravada = receita;
                        biz.Grava(filial.Id, ref gravada);
                    }
                    importados++;
                }
            return importados;
        }
    }
}
