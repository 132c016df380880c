using System.Linq;
using System.Windows.Forms;
using WK.Radar.Biz;
using WK.Radar.Objetos;

namespace DFEvento
{
    /// <summary>Applies the standard table's pending changes to a company: its standard items that the company lacks are included.</summary>
    internal static class AtualizacaoTabelaPadrao
    {
        /// <summary>Asks, then includes the missing standard items and takes the table's version; true when done.</summary>
        public static bool AtualizaTabelaRubricas(Empresa empresa, IWin32Window owner, LimitesCalculos limites, int opcoes)
        {
            if (MessageBox.Show(owner, "Deseja efetuar as alterações pendentes da tabela de rubricas do sistema?", "Atualização da tabela padrão",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            using (var tabela = new TabelaEventoBiz(empresa))
            using (var biz = new EventoBiz(empresa))
            {
                var empresaEventos = biz.Busca(false);
                foreach (var padrao in tabela.BuscaPadrao().Where(p => empresaEventos.All(e => e.IdPadrao != p.Id)))
                {
                    var evento = new Evento(padrao) { Id = 0, IdPadrao = padrao.Id };
                    if (biz.Existe(evento.Codigo, false) != null)
                        evento.Codigo = biz.SugereNovoCodigo();
                    biz.Grava(ref evento);
                }
                tabela.MarcaAtualizada();
            }
            return true;
        }
    }
}
