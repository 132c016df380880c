namespace WK.Radar.Folha.Windows.Importacao
{
    using System.Linq;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows.Importacao;

    /// <summary>Imports employees' substituted contributions: the employee's entry of the same start month is replaced (keeping its group), any other is added on its own.</summary>
    public class ImportacaoContSub : RadarImportacao
    {
        public override int Importa(string arquivo)
        {
            using (var biz = new ContribuicaoSubstituidaBiz(RadarInstance.EmpresaAtual))
                return Importa<ContribuicaoSubstituida>(arquivo, contribuicao =>
                {
                    var existente = biz.Busca(new ContribuicaoSubstituidaFiltro()).FirstOrDefault(c => c.IdFuncionario == contribuicao.IdFuncionario && c.InicioPeriodo == contribuicao.InicioPeriodo);
                    contribuicao.Codigo.Posicao = existente?.Id ?? 0;
                    contribuicao.IdColetivo = existente?.IdColetivo ?? 0;
                    biz.Grava(ref contribuicao);
                });
        }
    }
}
