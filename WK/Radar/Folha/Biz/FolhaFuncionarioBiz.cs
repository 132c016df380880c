/*
 * Reads the sheets of a calculation and sums a sheet's figures for display. GetTotalizadorFolha
 * adds the calculated items into earnings or deductions by their pay item's kind and, when asked,
 * fills the bases through GetValoresTotalizadores before picking the IRRF rate from the table
 * valid in the sheet's month.
 */
namespace WK.Radar.Folha.Biz
{
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;

    /// <summary>The employees' payroll sheets of the company's calculations, and the totals they show.</summary>
    public class FolhaFuncionarioBiz : RadarBiz
    {
        public FolhaFuncionarioBiz(Empresa empresa) : base(empresa)
        {
        }

        public FolhaFuncionarioCollection Busca(Calculo calculo)
        {
            var folhas = new FolhaFuncionarioCollection();
            folhas.AddRange(Lista<FolhaFuncionario>().Where(f => f.IdCalculo == calculo.Id));
            return folhas;
        }

        /// <summary>The sheet's totals: its items' earnings and deductions, its bases and the IRRF rate.</summary>
        public TotalizadorFolha GetTotalizadorFolha(FolhaFuncionario folha, bool carregaBases)
        {
            // A null sheet returns the totalizer as constructed, with nothing summed.
            var totalizador = new TotalizadorFolha(folha);
            if (folha == null)
                return totalizador;
            var eventoBiz = new EventoBiz(Empresa);
            foreach (var item in folha.GetEventosCalculados())
            {
                var evento = eventoBiz.Le(item.IdEvento);
                // Items whose pay item is missing or of another kind count in neither total.
                if (evento?.Tipo == TipoEvento.Provento)
                    totalizador.TotalProventos += item.ValorCalculado;
                else if (evento?.Tipo == TipoEvento.Desconto)
                    totalizador.TotalDescontos += item.ValorCalculado;
            }
            if (carregaBases)
            {
                GetValoresTotalizadores(folha.GetTotalizadores(), folha.TipoFolha, true, ref totalizador);
                var irrf = new IRRFBiz(Empresa).BuscaTabelaVigente(folha.Competencia.ParaMesAno());
                var faixas = irrf?.Faixas.OrderBy(f => f.ValorLimite).ToList();
                // Takes the first bracket, by ascending limit, whose limit is at least the base,
                // or the top bracket when the base exceeds them all; e.g. limits 2000, 3000 and
                // 4000 with base 2500 give the 3000 bracket's rate. With no table the rate is 0.
                totalizador.AliquotaIRRF = (faixas?.FirstOrDefault(f => totalizador.BaseIRRF <= f.ValorLimite) ?? faixas?.LastOrDefault())?.Aliquota ?? 0;
            }
            return totalizador;
        }

        /// <summary>Fills the bases of the totals from the sheet's totalizers.</summary>
        public void GetValoresTotalizadores(Totalizador[] totalizadores, TipoFolha tipoFolha, bool somaBases, ref TotalizadorFolha totalizador)
        {
            // FGTS and INSS accumulated values add up over the totalizers, while each base is
            // overwritten by the last matching totalizer.
            foreach (var t in totalizadores)
            {
                switch (t.TipoAcumulador)
                {
                    case TipoAcumulador.BaseFGTS:
                    case TipoAcumulador.BaseFGTS13:
                    case TipoAcumulador.BaseFGTSRescisao:
                        totalizador.AcumuladoFGTS += t.ValorAcumulado;
                        break;
                    case TipoAcumulador.BaseINSS:
                        totalizador.AcumuladoINSS += t.ValorAcumulado;
                        totalizador.BaseINSS_Mensal = t.ValorBase;
                        break;
                    case TipoAcumulador.BaseINSS13:
                        totalizador.AcumuladoINSS += t.ValorAcumulado;
                        totalizador.BaseINSS_13 = t.ValorBase;
                        break;
                    case TipoAcumulador.BaseIRRF:
                        // On a 13th-salary sheet the IRRF base comes only from BaseTotalIRRF_13;
                        // on other sheets only from BaseIRRF.
                        if (tipoFolha != TipoFolha.Folha13Salario)
                            totalizador.BaseIRRF = t.ValorBase;
                        break;
                    case TipoAcumulador.BaseTotalIRRF_13:
                        if (tipoFolha == TipoFolha.Folha13Salario)
                            totalizador.BaseIRRF = t.ValorBase;
                        break;
                }
            }
        }
    }
}
