namespace WK.Radar.Folha.Biz
{
    using System;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The IRRF tables (kept under company 0, the government's) and the tax they give.</summary>
    public class IRRFBiz : RadarBiz
    {
        public IRRFBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>The table in force in the month (the latest from that month back), or null.</summary>
        public IRRF BuscaTabelaVigente(MesAno competencia)
        {
            return Repositorio.Lista<IRRF>(0).Where(t => t.Vigencia.CompareTo(competencia) <= 0).OrderBy(t => t.Vigencia).LastOrDefault();
        }

        /// <summary>The tax on the base in the month of the date: the base's bracket rate less its deduction, never below 0.</summary>
        public decimal Calcula(decimal baseCalculo, DateTime data)
        {
            var tabela = BuscaTabelaVigente(new MesAno(data));
            var faixa = tabela?.Faixas.OrderBy(f => f.ValorLimite).FirstOrDefault(f => baseCalculo <= f.ValorLimite) ?? tabela?.Faixas.OrderBy(f => f.ValorLimite).LastOrDefault();
            return faixa == null ? 0 : Math.Max(Math.Round(baseCalculo * faixa.Aliquota / 100 - faixa.Deducao, 2), 0);
        }
    }
}
