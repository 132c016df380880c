namespace WK.Radar.Folha.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>
    /// The open company's payments to third parties. Each kind is stored as its own record type;
    /// ids are unique across the kinds, and the code is the year of issue and a number in that year.
    /// </summary>
    public class PagtoTerceiroBiz : RadarBiz
    {
        public PagtoTerceiroBiz(Empresa empresa) : base(empresa)
        {
        }

        private IEnumerable<PagtoTerceiro> Todos()
        {
            return Lista<PagtoTerceiroContribIndiv>().Cast<PagtoTerceiro>().Concat(Lista<PagtoTerceiroCooperativa>())
                .Concat(Lista<PagtoTerceiroProdutorRural>()).Concat(Lista<PagtoTerceiroOutrasEmpresas>()).Concat(Lista<PagtoTerceiroEventoDesportivo>());
        }

        /// <summary>Whether a payment to the filter's third party exists.</summary>
        public bool Existe(PagtoTerceiroFiltro filtro)
        {
            return Todos().Concat(Lista<PagtoTerceiro>()).Any(p => p.IdTerceiro == filtro.IdTerceiro);
        }

        public PagtoTerceiro[] Busca() => Todos().ToArray();

        public PagtoTerceiro[] Busca(PagtoTerceiroFiltro filtro)
        {
            return Todos().Where(p =>
                (filtro.IdTerceiro == 0 || p.IdTerceiro == filtro.IdTerceiro)
                && (filtro.IdsTerceiros.Count == 0 || filtro.IdsTerceiros.Contains(p.IdTerceiro))
                && (filtro.IdsFiliais.Count == 0 || filtro.IdsFiliais.Contains(p.IdFilial))
                && (filtro.IdsPagamentos.Count == 0 || filtro.IdsPagamentos.Contains(p.Id))
                && (filtro.DataPagtoInicial == DateTime.MinValue || p.DataPagamento >= filtro.DataPagtoInicial)
                && (filtro.DataPagtoFinal == DateTime.MinValue || p.DataPagamento <= filtro.DataPagtoFinal)
                && (filtro.DataEmissaoInicial == DateTime.MinValue || p.DataEmissao >= filtro.DataEmissaoInicial)
                && (filtro.DataEmissaoFinal == DateTime.MinValue || p.DataEmissao <= filtro.DataEmissaoFinal)).ToArray();
        }

        /// <summary>Stores the payment; a new one gets its id and code.</summary>
        public void Grava(ref PagtoTerceiro pagamento)
        {
            var registro = pagamento;
            var todos = Todos().ToList();
            if (registro.Id == 0)
            {
                registro.Id = todos.Count == 0 ? 1 : todos.Max(p => p.Id) + 1;
                ulong ano = (ulong) registro.DataEmissao.Year * 1000000;
                registro.Codigo = ano + 1 + todos.Where(p => p.Codigo / 1000000 * 1000000 == ano).Select(p => p.Codigo - ano).DefaultIfEmpty(0UL).Max();
            }
            Exclui(registro.Id);
            typeof(Repositorio).GetMethods().First(m => m.Name == "Grava" && m.IsGenericMethod).MakeGenericMethod(registro.GetType())
                .Invoke(null, new object[] { EmpresaId, (long) registro.Id, registro });
        }

        public void Exclui(uint id)
        {
            Exclui<PagtoTerceiroContribIndiv>((int) id);
            Exclui<PagtoTerceiroCooperativa>((int) id);
            Exclui<PagtoTerceiroProdutorRural>((int) id);
            Exclui<PagtoTerceiroOutrasEmpresas>((int) id);
            Exclui<PagtoTerceiroEventoDesportivo>((int) id);
        }

        /// <summary>
        /// Suggests the payment's INSS (base and value, from the table in force in the month of
        /// payment: an individual contributor's base is held at the ceiling) and taxable income,
        /// leaving the values the user changed.
        /// </summary>
        public void PreenchePagtoEdicao(PagtoTerceiro pagamento)
        {
            var governo = PropriedadesGovernoBiz.Le();
            var mes = new MesAno(pagamento.DataPagamento);
            var tabela = new INSSBiz(Empresa).BuscaTabelaVigente(mes, pagamento.DataPagamento);
            decimal teto = tabela == null || tabela.Aliquotas.Count == 0 ? decimal.MaxValue : tabela.GetAliquotas().Last().ValorLimite;

            decimal aliquota = 0;
            if (pagamento is PagtoTerceiroContribIndiv || pagamento is PagtoTerceiroOutrasEmpresas || pagamento is PagtoTerceiroEventoDesportivo)
            {
                aliquota = governo.AliquotaINSSContribuinteIndividual;
                if (!pagamento.INSSBase.Alterado)
                    pagamento.INSSBase.Vlr = Math.Min(pagamento.ValorBruto, teto);
            }
            else if (pagamento is PagtoTerceiroProdutorRural)
            {
                aliquota = governo.AliquotaINSSProdutorRural;
                if (!pagamento.INSSBase.Alterado)
                    pagamento.INSSBase.Vlr = pagamento.ValorBruto;
            }
            else if (pagamento is PagtoTerceiroCooperativa)
                aliquota = governo.AliquotaINSSCooperativa;

            if (!pagamento.INSSValor.Alterado)
                pagamento.INSSValor.Vlr = Math.Round(pagamento.INSSBase.Vlr * aliquota / 100, 2);

            if (pagamento is PagtoTerceiroContribIndiv contribuinte && !contribuinte.RendimentosTributaveis.Alterado)
                contribuinte.RendimentosTributaveis.Vlr = pagamento.ValorBruto;
        }
    }
}
