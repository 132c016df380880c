/*
 * Runs benefit work over several companies, each with its own CalculoBeneficioBiz disposed after
 * use. The full calculation checks each company's lock and movement period, clones the shared
 * calculation, carries over any existing month's id, calculated employees and calculations, and
 * picks the employees. Additions only rerun an existing month's calculation, and exclusion removes
 * the month wherever it exists. The result arrays hold one entry per company handled.
 */
namespace WK.Radar.Folha.Biz
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Remoting;

    /// <summary>
    /// The benefit calculations over several companies of the office: each company calculates the
    /// month for all its employees active in it; a company whose month is locked or outside its
    /// movement period is left out with an occurrence.
    /// </summary>
    public static class GeradorCalculoBeneficio
    {
        public static ResultadoCalculoBeneficio[] FazCalculoBeneficioColetivo(CalculoBeneficio calculo, AbreEmpresaResult[] empresas, ParametrosBeneficio parametros, RemoteEventBroadcaster broadcaster)
        {
            var resultados = new List<ResultadoCalculoBeneficio>();
            foreach (var empresa in empresas)
                using (var biz = new CalculoBeneficioBiz(empresa))
                {
                    var periodo = biz.LePeriodoMovimentacaoBloqueio();
                    // Refused when the month is at or before the lock month or outside the
                    // movement start and end, both inclusive; the company then gets a result
                    // holding only an occurrence.
                    if (calculo.MesAno <= periodo.BloquearAte || calculo.MesAno < periodo.InicioMovimentacao || calculo.MesAno > periodo.TerminoMovimentacao)
                    {
                        resultados.Add(new ResultadoCalculoBeneficio(empresa, null, null, new OcorrenciaCollection { new OcorrenciaBeneficio(empresa.Empresa, null, string.Format("O mês/ano {0} está bloqueado ou fora do período de movimentação.", calculo.MesAno)) }));
                        continue;
                    }
                    // Each company works on its own clone, whose id and lists are then replaced,
                    // so nothing set for one company carries into the next.
                    var calculoEmpresa = (CalculoBeneficio) calculo.Clone();
                    var existente = biz.Existe(calculo.MesAno);
                    // Id 0 when the month has no calculation yet in this company.
                    calculoEmpresa.Id = existente?.Id ?? 0;
                    calculoEmpresa.FuncionariosCalculados = existente?.FuncionariosCalculados ?? new List<uint>();
                    calculoEmpresa.Calculos = existente?.Calculos ?? new List<CalculoBeneficioInfo>();
                    // The employees are those the 13th-salary rule filter accepts over the
                    // calculation's payroll start and end.
                    using (var funcionarioBiz = new FuncionarioBiz(empresa))
                        calculoEmpresa.Funcionarios = funcionarioBiz.Busca().Where(f => new FuncionarioFiltroRegraFolha13Integral(calculo.InicioFolha, calculo.FinalFolha).Aceita(f)).Select(f => (uint) f.Id).ToList();
                    resultados.Add(biz.FazCalculoBeneficio(calculoEmpresa, null, parametros, broadcaster));
                }
            return resultados.ToArray();
        }

        public static ResultadoCalculoBeneficio[] FazCalculoAcrescimoColetivo(CalculoBeneficio calculo, AbreEmpresaResult[] empresas, ParametrosAcrescimos parametros, RemoteEventBroadcaster broadcaster)
        {
            var resultados = new List<ResultadoCalculoBeneficio>();
            var info = calculo.GetCalculo(parametros.TipoFolha);
            foreach (var empresa in empresas)
                using (var biz = new CalculoBeneficioBiz(empresa))
                {
                    var existente = biz.Existe(calculo.MesAno);
                    // Companies without that month, or a calculation with no info for the payroll
                    // kind, are skipped and give no result.
                    if (existente == null || info == null)
                        continue;
                    // Additions apply only to the employees already calculated, within the info's
                    // additions period.
                    existente.SetFuncionarios(existente.GetFuncionariosCalculados());
                    existente.SetPeriodo(parametros.TipoFolha, info.InicioAcrescimos, info.FinalAcrescimos);
                    resultados.Add(biz.FazCalculoAcrescimo(existente, parametros, broadcaster, null));
                }
            return resultados.ToArray();
        }

        public static void ExcluiBeneficioColetivo(AbreEmpresaResult[] empresas, MesAno mesAno)
        {
            foreach (var empresa in empresas)
                using (var biz = new CalculoBeneficioBiz(empresa))
                {
                    var existente = biz.Existe(mesAno);
                    // Removes the month for all of its calculated employees.
                    if (existente != null)
                        biz.ExcluiBeneficio(existente, existente.GetFuncionariosCalculados());
                }
        }
    }
}
