/*
 * Turns a payroll calculation's values into accounting entries and stores the result on the
 * posting. Contabiliza loads the calculation, then either posts each pending branch of a
 * per-branch posting and derives the parent's situation from them, or posts the whole run once.
 * The private worker reads the accounting grid, sums each item's pay items with their signs and
 * keeps the non-zero totals. Problems found on the way become occurrences rather than exceptions,
 * except a missing calculation. The two undo methods clear entries and reset situations, for
 * everything or for chosen branches.
 */
namespace WK.Radar.Folha.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Data;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Remoting;

    /// <summary>
    /// Posts payroll runs into accounting: each item of the posting's accounting grid takes its
    /// accounting value's pay items (added or taken) from the run's values, per branch where the
    /// posting is per branch.
    /// </summary>
    public class ContabilizacaoBiz : RadarBiz
    {
        public ContabilizacaoBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// Returns the first stored payroll properties, or defaults when none are stored.
        /// </summary>
        public PropriedadesFolha LePropriedadesFolha() => Lista<PropriedadesFolha>().FirstOrDefault() ?? new PropriedadesFolha();

        public Contabilizacao Le(int id) => Le<Contabilizacao>(id);

        public List<Contabilizacao> Busca(ContabilizacaoFiltro filtro)
        {
            // Both bounds are inclusive, and the results are ordered by code.
            return Lista<Contabilizacao>().Where(c => c.MesAno >= filtro.MesAnoInicial && c.MesAno <= filtro.MesAnoFinal)
                .OrderBy(c => c.Codigo).ToList();
        }

        /// <summary>Posts the run; the result tells the situation it ended in and the occurrences.</summary>
        public ResultadoContabilizacao Contabiliza(ref Contabilizacao contabilizacao, RemoteEventHandler handler)
        {
            // A missing calculation stops the posting before anything is changed or stored.
            var calculo = new CalculoBiz(Empresa).Le(contabilizacao.IdCalculo);
            if (calculo == null)
                throw new WKConsistenciaException("Cálculo da contabilização não encontrado.");
            var ocorrencias = new OcorrenciaCollection();
            if (contabilizacao.Individualizada)
            {
                // Only branches whose situation is below NaoIntegrado are posted again; branches
                // at or above it keep their entries.
                foreach (var filial in contabilizacao.Contabilizacoes.Where(f => f.Situacao < TipoSituacaoContabilizacao.NaoIntegrado))
                {
                    handler?.Progresso("Contabilizando filial " + filial.IdFilial + "...");
                    Contabiliza(filial, calculo, filial.IdFilial, ocorrencias);
                }
                // The parent's situation is recomputed from all branches, including the ones
                // skipped above.
                contabilizacao.Situacao = Situacao(contabilizacao.Contabilizacoes);
            }
            else
            {
                handler?.Progresso("Contabilizando...");
                // Branch 0 means no branch filter, so every value of the calculation counts.
                Contabiliza(contabilizacao, calculo, 0, ocorrencias);
            }
            // Stored even when occurrences were raised, so cleared entries and new situations
            // persist.
            Grava(contabilizacao.Id, contabilizacao);
            return new ResultadoContabilizacao(contabilizacao.Situacao, ocorrencias);
        }

        /// <summary>A per-branch posting stands where its least advanced branch stands.</summary>
        private static TipoSituacaoContabilizacao Situacao(List<Contabilizacao> filiais)
        {
            // With no branches the posting counts as not posted; otherwise the smallest enum value
            // among the branches' situations wins.
            return filiais.Count == 0 ? TipoSituacaoContabilizacao.NaoContabilizada : filiais.Min(f => f.Situacao);
        }

        private void Contabiliza(Contabilizacao contabilizacao, Calculo calculo, ushort idFilial, OcorrenciaCollection ocorrencias)
        {
            string identificacao = idFilial == 0 ? contabilizacao.Codigo.ToString() : "Filial " + idFilial;
            // Old entries are dropped first, so an early return below leaves the posting with no
            // entries and its previous situation.
            contabilizacao.Lancamentos.Clear();
            if (contabilizacao.NaoContabiliza)
            {
                contabilizacao.Situacao = TipoSituacaoContabilizacao.NaoIntegrado;
                return;
            }
            var grade = new GradeContabilBiz(Empresa).Le(contabilizacao.IdGradeContabil);
            if (grade == null)
            {
                ocorrencias.Add(new OcorrenciaException("Grade contábil não encontrada.", identificacao));
                return;
            }
            // For a branch only that branch's values count; the filter runs once for all grid
            // items.
            var valores = calculo.Valores.Where(v => idFilial == 0 || v.IdFilial == idFilial).ToList();
            var valorContabilBiz = new ValorContabilBiz(Empresa);
            var lancamentos = new List<LancamentoContabil>();
            foreach (var item in grade.Itens)
            {
                var valorContabil = valorContabilBiz.Le(item.IdValorContabil);
                if (valorContabil == null)
                {
                    ocorrencias.Add(new OcorrenciaException("Valor contábil " + item.IdValorContabil + " não encontrado.", identificacao));
                    continue;
                }
                // Each pay item's operation gives its sign; e.g. pay item A (add) with 500 in the
                // run and B (subtract) with 120 give 380.
                decimal total = valorContabil.Itens.Sum(i => (i.TipoOperacao == TipoOperacao.Subtracao ? -1 : 1) *
                    valores.Where(v => v.IdEvento == i.IdEvento).Sum(v => v.Valor));
                if (total != 0)
                    lancamentos.Add(new LancamentoContabil { ContaDebito = item.ContaDebito, ContaCredito = item.ContaCredito, Historico = item.Historico, Valor = total });
            }
            // Merges entries with the same debit, credit and history into one holding their sum,
            // e.g. 100 and 50 become 150.
            if (contabilizacao.JuntarValoresIguais)
                lancamentos = lancamentos.GroupBy(l => new { l.ContaDebito, l.ContaCredito, l.Historico })
                    .Select(g => new LancamentoContabil { ContaDebito = g.Key.ContaDebito, ContaCredito = g.Key.ContaCredito, Historico = g.Key.Historico, Valor = g.Sum(l => l.Valor) }).ToList();
            // With no entries the situation stays as it was and an occurrence is recorded.
            if (lancamentos.Count == 0)
            {
                ocorrencias.Add(new OcorrenciaException("Não há valores a contabilizar.", identificacao));
                return;
            }
            contabilizacao.Lancamentos = lancamentos;
            contabilizacao.Situacao = TipoSituacaoContabilizacao.Integrado;
        }

        /// <summary>Undoes the whole posting.</summary>
        public void DesfazContabilizacao(Calculo calculo, ref Contabilizacao contabilizacao)
        {
            // The parent and every branch are cleared alike.
            foreach (var c in new[] { contabilizacao }.Concat(contabilizacao.Contabilizacoes))
            {
                c.Lancamentos.Clear();
                c.Situacao = TipoSituacaoContabilizacao.NaoContabilizada;
            }
            // After a full undo the posting is no longer per-branch.
            contabilizacao.Individualizada = false;
            Grava(contabilizacao.Id, contabilizacao);
        }

        /// <summary>Undoes the posting of these branches only.</summary>
        public void DesfazContabilizacao(Calculo calculo, ref Contabilizacao contabilizacao, IList<ushort> filiais)
        {
            foreach (var c in contabilizacao.Contabilizacoes.Where(f => filiais.Contains(f.IdFilial)))
            {
                c.Lancamentos.Clear();
                c.Situacao = TipoSituacaoContabilizacao.NaoContabilizada;
            }
            // The parent's situation follows its least advanced branch after the reset.
            contabilizacao.Situacao = Situacao(contabilizacao.Contabilizacoes);
            Grava(contabilizacao.Id, contabilizacao);
        }
    }
}
