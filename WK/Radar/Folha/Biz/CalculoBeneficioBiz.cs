/*
 * Runs the monthly benefit calculations. A CalculoBeneficio holds the chosen employees, the
 * employees already calculated and a period for each payroll kind. The values themselves live in a
 * separate BeneficioCalculado, read and written through BeneficioFuncionarioBiz under the same id.
 * FazCalculoBeneficio rebuilds the monthly values of the chosen employees, FazCalculoAcrescimo
 * redoes only the additions of one payroll kind, and ExcluiBeneficio drops employees. Each of them
 * stores both the calculation and its values at the end. Progress and abort go through the
 * parameters' progress arguments via Progride.
 */
namespace WK.Radar.Folha.Biz
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Folha.Objetos.Beneficios;
    using WK.Radar.Objetos;
    using WK.Remoting;

    /// <summary>
    /// The monthly benefit calculations of the company. A calculation values, employee by employee,
    /// each benefit he holds in its plan, for him and his dependants, less the subsidy, and (when
    /// asked) the additions/deductions entered in the days of the calculation; the values are kept
    /// per calculation (BeneficioCalculado).
    /// </summary>
    public class CalculoBeneficioBiz : RadarBiz
    {
        public CalculoBeneficioBiz(Empresa empresa) : base(empresa)
        {
        }

        /// <summary>
        /// Both ends of the month range are inclusive, and results come in stored order.
        /// </summary>
        public CalculoBeneficio[] Busca(CalculoBeneficioFiltro filtro)
            => Lista<CalculoBeneficio>().Where(c => c.MesAno >= filtro.MesAnoInicial && c.MesAno <= filtro.MesAnoFinal).ToArray();

        /// <summary>The calculation of the month (null: none).</summary>
        public CalculoBeneficio Existe(MesAno mesAno) => Lista<CalculoBeneficio>().FirstOrDefault(c => c.MesAno == mesAno);

        /// <summary>
        /// The company is reused when it already is an open-company result. Otherwise it is wrapped
        /// for the Beneficios module, and a new wrapper is built on every access.
        /// </summary>
        private AbreEmpresaResult EmpresaResultado => Empresa as AbreEmpresaResult ?? new AbreEmpresaResult(Empresa, Modulo.Beneficios);

        /// <summary>
        /// Calculates the employees chosen in the calculation. The earlier results of employees no
        /// longer chosen are kept, but for those in idsFuncionariosRemover, which are dropped.
        /// Stops (keeping what was done) where the progress is aborted.
        /// </summary>
        public ResultadoCalculoBeneficio FazCalculoBeneficio(CalculoBeneficio calculo, uint[] idsFuncionariosRemover, ParametrosBeneficio parametros, RemoteEventBroadcaster broadcaster)
        {
            var ocorrencias = new OcorrenciaCollection();
            // A null removal list means no employee is removed.
            var remover = idsFuncionariosRemover ?? new uint[0];
            // The id is set first so the values record, created under the same id, matches the
            // calculation.
            if (calculo.Id == 0)
                calculo.Id = NovoId<CalculoBeneficio>();
            using (var biz = new BeneficioFuncionarioBiz(Empresa))
            {
                // The method starts from the earlier values, or from an empty record keyed by the
                // calculation's id.
                var calculado = biz.LeCalculado(calculo) ?? new BeneficioCalculado { Id = calculo.Id };
                // Rows of removed employees go, and so do rows of chosen employees, which are
                // recalculated; rows of any other employee stay. This removal covers every payroll
                // kind, not only the monthly one.
                calculado.Funcionarios.RemoveAll(v => remover.Contains(v.IdFuncionario) || calculo.Funcionarios.Contains(v.IdFuncionario));
                // The calculated list keeps the earlier employees except the removed ones.
                var calculados = calculo.FuncionariosCalculados.Where(id => !remover.Contains(id)).ToList();

                // The monthly period is created from the calculation's payroll dates only when it
                // is missing. It is then read again, because the first read may have returned
                // null.
                var info = calculo.GetCalculo(TipoFolha.Mensal);
                if (info == null)
                    calculo.SetPeriodo(TipoFolha.Mensal, calculo.InicioFolha, calculo.FinalFolha);
                info = calculo.GetCalculo(TipoFolha.Mensal);
                info.Observacoes = calculo.Observacoes;

                using (var funcionarioBiz = new FuncionarioBiz(Empresa))
                    foreach (var id in calculo.Funcionarios)
                    {
                        // The check runs before each employee, so after an abort the employees
                        // already done stay and the saving below still happens.
                        if (Progride(parametros, broadcaster))
                            break;
                        var funcionario = funcionarioBiz.Le(id);
                        var valores = Calcula(biz, funcionario, id, calculo.InicioFolha, calculo.FinalFolha, calculo.CalcularAcrescimos, ocorrencias);
                        valores.TipoFolha = TipoFolha.Mensal;
                        // An employee without a valid benefit is still marked as calculated but
                        // adds no row.
                        if (valores.Beneficios.Count > 0)
                            calculado.Funcionarios.Add(valores);
                        if (!calculados.Contains(id))
                            calculados.Add(id);
                    }

                calculo.FuncionariosCalculados = calculados;
                // The monthly period gets its own copy of the same employee list.
                info.Funcionarios = calculados.ToList();
                // The calculation is saved before its values, and both share calculo.Id.
                Grava(calculo.Id, calculo);
                biz.GravaCalculado(calculado);
                return new ResultadoCalculoBeneficio(EmpresaResultado, calculo, calculado.GetFuncionarios(), ocorrencias);
            }
        }

        /// <summary>
        /// Calculates (or, without CalcularAcrescimos, removes) the additions/deductions of the
        /// chosen employees in the calculation of the kind of payroll, over its additions' days;
        /// the employees in idsFuncionariosRemover lose theirs.
        /// </summary>
        public ResultadoCalculoBeneficio FazCalculoAcrescimo(CalculoBeneficio calculo, ParametrosAcrescimos parametros, RemoteEventBroadcaster broadcaster, uint[] idsFuncionariosRemover)
        {
            var ocorrencias = new OcorrenciaCollection();
            var remover = idsFuncionariosRemover ?? new uint[0];
            // The stored calculation is what gets saved. Its period for the payroll kind is set
            // from the additions dates of the passed calculation.
            var gravado = Le<CalculoBeneficio>(calculo.Id) ?? throw new WKBizException("O cálculo de benefícios do mês/ano " + calculo.MesAno + " não existe.");
            var info = calculo.GetCalculo(parametros.TipoFolha);
            gravado.SetPeriodo(parametros.TipoFolha, info.InicioAcrescimos, info.FinalAcrescimos);
            using (var biz = new BeneficioFuncionarioBiz(Empresa))
            {
                var calculado = biz.LeCalculado(gravado) ?? new BeneficioCalculado { Id = gravado.Id };
                // Only rows of this payroll kind are visited, and employees who are neither chosen
                // nor removed are left as they were.
                foreach (var valores in calculado.Funcionarios.Where(v => v.TipoFolha == parametros.TipoFolha))
                {
                    bool escolhido = calculo.Funcionarios.Contains(valores.IdFuncionario);
                    if (!escolhido && !remover.Contains(valores.IdFuncionario))
                        continue;
                    // Progress counts only chosen employees, so removed ones are cleared without
                    // ticking it.
                    if (escolhido && Progride(parametros, broadcaster))
                        break;
                    // Chosen employees get fresh additions only when CalcularAcrescimos is set.
                    // Otherwise, and for removed employees, the additions become empty while the
                    // benefit values stay.
                    foreach (var beneficio in valores.Beneficios)
                        beneficio.Acrescimos = escolhido && parametros.CalcularAcrescimos
                            ? Acrescimos(biz, valores.IdFuncionario, beneficio.IdBeneficio, info.InicioAcrescimos, info.FinalAcrescimos)
                            : new List<BeneficioCalculadoValor>();
                }
                Grava(gravado.Id, gravado);
                biz.GravaCalculado(calculado);
                return new ResultadoCalculoBeneficio(EmpresaResultado, gravado, calculado.GetFuncionarios(), ocorrencias);
            }
        }

        /// <summary>
        /// Drops the results of the employees given; a calculation left with no employee is
        /// deleted (and left with no calculations).
        /// </summary>
        public void ExcluiBeneficio(CalculoBeneficio calculo, uint[] idsFuncionarios)
        {
            // A null list means no employee.
            var ids = idsFuncionarios ?? new uint[0];
            using (var biz = new BeneficioFuncionarioBiz(Empresa))
            {
                var calculado = biz.LeCalculado(calculo) ?? new BeneficioCalculado { Id = calculo.Id };
                calculado.Funcionarios.RemoveAll(v => ids.Contains(v.IdFuncionario));
                // The ids leave the calculated list and every payroll kind's list.
                calculo.FuncionariosCalculados.RemoveAll(ids.Contains);
                foreach (var info in calculo.Calculos)
                    info.Funcionarios.RemoveAll(ids.Contains);
                // With nobody left, both the calculation and its values are deleted. Calculos is
                // cleared on the object the caller still holds.
                if (calculo.FuncionariosCalculados.Count == 0)
                {
                    calculo.Calculos.Clear();
                    Exclui<CalculoBeneficio>(calculo.Id);
                    biz.ExcluiCalculado(calculo.Id);
                    return;
                }
                Grava(calculo.Id, calculo);
                biz.GravaCalculado(calculado);
            }
        }

        /// <summary>Tells the progress of one more employee; true where the process was aborted.</summary>
        private static bool Progride(ParametrosBeneficio parametros, RemoteEventBroadcaster broadcaster)
        {
            // Without parameters or progress arguments there is no reporting and never an abort.
            var progresso = parametros?.ProgressEventArgs;
            if (progresso == null)
                return false;
            // An abort seen before counting returns at once. Otherwise the count rises, the event
            // is sent, and Abortado is read again afterwards.
            if (progresso.Abortado)
                return true;
            progresso.IncrementaElementoAtual();
            broadcaster?.SafeInvokeRemoteEvent(progresso);
            return progresso.Abortado;
        }

        private BeneficioCalculadoValores Calcula(BeneficioFuncionarioBiz biz, Funcionario funcionario, uint id, DateTime inicio, DateTime fim, bool calcularAcrescimos, OcorrenciaCollection ocorrencias)
        {
            var valores = new BeneficioCalculadoValores { IdFuncionario = id };
            // The name used in messages is the code and name, or just the id when the employee is
            // missing.
            var nome = funcionario == null ? id.ToString() : funcionario.Codigo + " - " + funcionario.Nome;
            var beneficios = biz.Busca(id);
            // Having no benefits only records a message, and the empty values go back to the
            // caller, which does not store them.
            if (beneficios.Length == 0)
                ocorrencias.Add(new OcorrenciaBeneficio(EmpresaResultado.Empresa, nome, "Não possui benefícios."));
            using (var beneficioBiz = new BeneficioBiz(Empresa))
                foreach (var beneficioFuncionario in beneficios)
                {
                    var beneficio = beneficioBiz.Le(beneficioFuncionario.IdBeneficio);
                    var plano = beneficio?.GetPlano(beneficioFuncionario.IdPlano);
                    // A missing benefit or plan records a message and skips only that benefit.
                    if (plano == null)
                    {
                        ocorrencias.Add(new OcorrenciaBeneficio(EmpresaResultado.Empresa, nome, string.Format("O plano {0} do benefício {1} não existe.", beneficioFuncionario.IdPlano, beneficioFuncionario.IdBeneficio)));
                        continue;
                    }
                    // IdVinculo holds the employee's id here and the dependant's id in dependant
                    // rows. The holder's value uses GetSubsidio(false).
                    var calculado = new BeneficioCalculadoFuncionario
                    {
                        IdVinculo = id,
                        IdBeneficio = beneficio.Id,
                        IdPlano = plano.Id,
                        TipoValorBeneficioCalculado = beneficio.TipoValor,
                        ValorBase = plano.Valor,
                        ValorCalculado = Valor(plano.Valor, beneficio.GetSubsidio(false))
                    };
                    // Each dependant is valued from the plan's dependant value and the dependant
                    // subsidy, GetSubsidio(true).
                    foreach (var idDependente in beneficioFuncionario.Dependentes)
                        calculado.Dependentes.Add(new BeneficioCalculadoValor { IdVinculo = idDependente, ValorBase = plano.ValorDependente, ValorCalculado = Valor(plano.ValorDependente, beneficio.GetSubsidio(true)) });
                    if (calcularAcrescimos)
                        calculado.Acrescimos = Acrescimos(biz, id, beneficio.Id, inicio, fim);
                    valores.Beneficios.Add(calculado);
                }
            return valores;
        }

        /// <summary>The value less the subsidy (a percentage), to the cent.</summary>
        public static decimal Valor(decimal valorBase, decimal subsidio) => Math.Round(valorBase * (100m - subsidio) / 100m, 2);

        /// <summary>
        /// Each addition or deduction in the dates becomes a value row for the employee with its
        /// amount and description, and its base value is left unset.
        /// </summary>
        private static List<BeneficioCalculadoValor> Acrescimos(BeneficioFuncionarioBiz biz, uint idFuncionario, ushort idBeneficio, DateTime inicio, DateTime fim)
            => biz.BuscaAcrescimos(idFuncionario, idBeneficio, inicio, fim).Select(a => new BeneficioCalculadoValor { IdVinculo = idFuncionario, ValorCalculado = a.Valor, Descricao = a.Descricao }).ToList();
    }
}
