namespace WK.Radar.Biz
{
    using System;
    using System.Collections.Generic;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>Base of the Biz classes: one company's records in the store.</summary>
    public abstract class RadarBiz : IDisposable
    {
        protected RadarBiz(Empresa empresa)
        {
            Empresa = empresa;
        }

        public Empresa Empresa { get; set; }

        protected int EmpresaId => Empresa == null ? 0 : Empresa.Id;

        protected List<T> Lista<T>() => Repositorio.Lista<T>(EmpresaId);

        protected T Le<T>(int id) => Repositorio.Le<T>(EmpresaId, id);

        protected int NovoId<T>() => Repositorio.NovoId<T>(EmpresaId);

        protected void Grava<T>(int id, T registro) => Repositorio.Grava(EmpresaId, id, registro);

        protected bool Exclui<T>(int id) => Repositorio.Exclui<T>(EmpresaId, id);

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
            return new PeriodosEmpresarial();
        }

        public virtual void Dispose()
        {
        }
    }
}
