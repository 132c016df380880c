namespace WK.Radar.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.eSocial;
    using WK.Radar.Objetos;

    /// <summary>Base of the Biz classes: one company's records in the store.</summary>
    public abstract class RadarBiz : BaseBiz
    {
        protected RadarBiz(Empresa empresa)
        {
            Empresa = empresa;
        }

        protected int EmpresaId => Empresa == null ? 0 : Empresa.Id;

        protected List<T> Lista<T>() => Repositorio.Lista<T>(EmpresaId);

        protected T Le<T>(int id) => Repositorio.Le<T>(EmpresaId, id);

        protected int NovoId<T>() => Repositorio.NovoId<T>(EmpresaId);

        protected void Grava<T>(int id, T registro) => Repositorio.Grava(EmpresaId, id, registro);

        protected bool Exclui<T>(int id) => Repositorio.Exclui<T>(EmpresaId, id);

        /// <summary>
        /// On saving: writes the pending eSocial event of each history entry the form marked with an operation (an
        /// alteration or exclusion; an inclusion is an entry at rest), as Gerar Pendência writes it, and leaves the
        /// entry at rest. Hands back the operations as marked, in the entries' order.
        /// </summary>
        protected List<TipoOperacaoEvento> GravaPendenciaseSocial<T>(List<T> historicos, Action<T> gravaRegistroeSocial) where T : IHistoricoeSocial
        {
            var operacoes = historicos.Select(h => h.OperacaoeSocial).ToList();
            foreach (var historico in historicos.Where(h => h.OperacaoeSocial == TipoOperacaoEvento.Alteracao || h.OperacaoeSocial == TipoOperacaoEvento.Exclusao))
            {
                gravaRegistroeSocial(historico);
                historico.OperacaoeSocial = TipoOperacaoEvento.Inclusao;
            }
            return operacoes;
        }

        /// <summary>The company's movement period and the month up to which entries are locked (all MinValue while no company is open).</summary>
        public PeriodoMovimentacaoBloqueio LePeriodoMovimentacaoBloqueio()
        {
            var empresa = Repositorio.Le<Empresa>(0, EmpresaId) ?? Empresa;
            if (empresa == null)
                return new PeriodoMovimentacaoBloqueio();
            return new PeriodoMovimentacaoBloqueio
            {
                InicioMovimentacao = empresa.InicioMovimentacao,
                TerminoMovimentacao = empresa.TerminoMovimentacao,
                BloquearAte = empresa.BloquearAte,
                InicioVisualizacao = empresa.InicioMovimentacao,
                TerminoVisualizacao = empresa.TerminoMovimentacao
            };
        }

        /// <summary>The company's business periods, which the month trees show.</summary>
        public PeriodosEmpresarial GetPeriodosEmpresarial()
        {
            var empresa = Repositorio.Le<Empresa>(0, EmpresaId) ?? Empresa;
            return new PeriodosEmpresarial { MesAnoBloqueioIntegracao = empresa == null ? MesAno.MinValue : empresa.BloquearIntegracaoAte };
        }
    }
}
