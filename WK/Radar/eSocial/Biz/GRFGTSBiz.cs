/*
 * Keeps the company's FGTS slips as two stored kinds, requests (GRFGTSSolicitacao) and issues
 * (GRFGTSEmissao). Busca reads one kind, chosen by the filter's Tipo, and then stacks one lazy
 * condition for each criterion that is set. Grava numbers a new slip past both kinds, stamps its
 * date and code, and writes it to the store of its runtime type. Exclui deletes from the matching
 * store in the same way.
 */
namespace WK.Radar.eSocial.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>The company's FGTS slip requests and issues; both kinds share one sequence of ids.</summary>
    public class GRFGTSBiz : RadarBiz
    {
        public GRFGTSBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// Takes the company open when the object is built; later company changes do not affect it.
        /// </summary>
        public GRFGTSBiz() : this(RadarInstance.EmpresaAtual)
        {
        }

        public TipoIdentificacaoAmbiente Ambiente { get; private set; }

        public void SetAmbienteeSocial(TipoIdentificacaoAmbiente ambiente) => Ambiente = ambiente;

        public GRFGTS[] Busca(TipoGuiaFGTS tipo) => Busca(new GRFGTSFiltro { Tipo = tipo });

        public GRFGTS[] Busca(GRFGTSFiltro filtro)
        {
            // Emissao reads issues and any other Tipo reads requests; the cast lets both kinds
            // share one variable.
            IEnumerable<GRFGTS> guias = filtro.Tipo == TipoGuiaFGTS.Emissao ? Lista<GRFGTSEmissao>().Cast<GRFGTS>() : Lista<GRFGTSSolicitacao>();
            // Each condition is added only when its criterion is set: DateTime.MinValue means no
            // bound. Dates compare by day, ignoring the time, and both bounds are inclusive.
            if (filtro.DataInicial != DateTime.MinValue)
                guias = guias.Where(g => g.DataGeracao.Date >= filtro.DataInicial.Date);
            if (filtro.DataFinal != DateTime.MinValue)
                guias = guias.Where(g => g.DataGeracao.Date <= filtro.DataFinal.Date);
            // Month-year bounds work the same way, with MesAno.MinValue meaning unbounded.
            if (filtro.MesAnoInicial != MesAno.MinValue)
                guias = guias.Where(g => g.Competencia >= filtro.MesAnoInicial);
            if (filtro.MesAnoFinal != MesAno.MinValue)
                guias = guias.Where(g => g.Competencia <= filtro.MesAnoFinal);
            if (filtro.IdMatriz != 0)
                guias = guias.Where(g => g.IdMatriz == filtro.IdMatriz);
            if (filtro.IdResponsavel != 0)
                guias = guias.Where(g => g.IdResponsavel == filtro.IdResponsavel);
            // A slip matches when it shares at least one employee with the filter.
            if (filtro.Funcionarios.Length > 0)
                guias = guias.Where(g => g.GetFuncionarios().Intersect(filtro.Funcionarios).Any());
            // A branch matches either the slip's own IdFilial or any branch it lists.
            if (filtro.Filiais.Length > 0)
                guias = guias.Where(g => filtro.Filiais.Contains(g.IdFilial) || g.GetFiliais().Intersect(filtro.Filiais).Any());
            if (filtro.TiposGuia.Length > 0)
                guias = guias.Where(g => filtro.TiposGuia.Contains(g.TipoGuia));
            // Keeps the statuses ordered at or after ProcessadoComSucesso, so this depends on the
            // declaration order of StatusFGTSConsulta.
            if (filtro.SomenteProcessados)
                guias = guias.Where(g => g.StatusConsulta >= StatusFGTSConsulta.ProcessadoComSucesso);
            return guias.ToArray();
        }

        /// <summary>Stores the slip; a new one gets the next id and its code (month of generation, id).</summary>
        public void Grava(ref GRFGTS grfgts)
        {
            if (grfgts.Id == 0)
            {
                // Taking the larger of the two kinds' NovoId results keeps ids unique across both:
                // with 12 for requests and 9 for issues, the new slip gets 12.
                grfgts.Id = Math.Max(NovoId<GRFGTSSolicitacao>(), NovoId<GRFGTSEmissao>());
                // A generation date the caller has already set is kept.
                if (grfgts.DataGeracao == DateTime.MinValue)
                    grfgts.DataGeracao = DateTimeHelper.NoweSocial;
                // The code is built from the generation date's month and year plus the id; the
                // code is set only on the first save.
                grfgts.Codigo = new ChaveComposta(new MesAno(grfgts.DataGeracao.Month, grfgts.DataGeracao.Year), (uint) grfgts.Id);
            }
            // Issues go to the issue store; anything else is cast to a request, and a slip of any
            // other type throws InvalidCastException.
            if (grfgts is GRFGTSEmissao emissao)
                Grava(emissao.Id, emissao);
            else
                Grava(grfgts.Id, (GRFGTSSolicitacao) grfgts);
        }

        public void Exclui(GRFGTS grfgts)
        {
            if (grfgts is GRFGTSEmissao)
                Exclui<GRFGTSEmissao>(grfgts.Id);
            else
                Exclui<GRFGTSSolicitacao>(grfgts.Id);
        }

        /// <summary>The stored issue of the same request, document, format and order; null where none.</summary>
        public GRFGTSEmissao Existe(GRFGTSEmissao emissao) =>
            Lista<GRFGTSEmissao>().FirstOrDefault(e => e.Id != emissao.Id && e.Solicitacao == emissao.Solicitacao && e.TipoEmissao == emissao.TipoEmissao && e.TipoFormato == emissao.TipoFormato && e.TipoOrdenacao == emissao.TipoOrdenacao);
    }
}
