/*
 * Warns about dependents whose DataFimLimiteIR is near. For each communication flagged
 * LimiteDependenteIR, every employee with payroll additional information is scanned, and one
 * OcorrenciaDependenteIR is added per qualifying dependent, with that limit date as Vencimento.
 * InternalProcessamentoAtivado tells whether any such communication exists.
 */
using System.Collections.Generic;
using System.Linq;

using WK;
using WK.Extensions;
using WK.Radar;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Processadores;
using WK.Radar.Objetos.ModuloPrincipal;

using FPService.Dominio.Ocorrencias;

namespace FPService.Servicos.Processadores
{
    public class ProcessadorDependentesIR : Processador
    {
        public ProcessadorDependentesIR(WK.Radar.AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
            : base(empresa, comunicadoVencimentos)
        {
        }

        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var result = new List<OcorrenciaVencimento>();

            // Communications form the outer loop, so a dependent that qualifies under two
            // communications yields two occurrences.
            foreach (var comunicado in this.comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.LimiteDependenteIR)))
            {
                foreach (var funcionario in funcionarios)
                {
                    // Employees lacking payroll additional information have no dependents to read
                    // and are skipped.
                    var info = funcionario.GetInformacaoAdicional(Modulo.FolhaPagamento) as FuncionarioFolhaInformacaoAdicional;

                    if (info == null)
                    {
                        continue;
                    }

                    // A dependent qualifies only if marked DependenteIR and today lies between
                    // DataFimLimiteIR minus comunicado.Dias and DataFimLimiteIR. For example, with
                    // Dias = 30 and a limit date of March 31, the window runs from March 1 to
                    // March 31.
                    var dependentesComLimiteProximo =
                        info.GetDependentes().Where(
                            dependente =>
                            dependente.DependenteIR && DateTimeHelper.Today.EstaEntre(dependente.DataFimLimiteIR.SubtractDays(comunicado.Dias), dependente.DataFimLimiteIR));

                    // Builds one occurrence per qualifying dependent, copying the employee's
                    // identity plus the department and cargo names read through LeDepartamento and
                    // LeCargo.
                    var ocorrenciasEvento =
                        dependentesComLimiteProximo.Select(
                            dependente =>
                            new OcorrenciaDependenteIR()
                                {
                                    CodigoEmpregado = funcionario.Codigo,
                                    NomeEmpregado = funcionario.Nome,
                                    DepartamentoEmpregado = this.LeDepartamento(funcionario.IdDepartamento),
                                    CargoEmpregado = this.LeCargo(funcionario.IdCargo),
                                    Dependente = dependente,
                                    Vencimento = dependente.DataFimLimiteIR,
                                    IdEmpregado = funcionario.Id,
                                    IdFilial = funcionario.IdFilial
                                }).ToList();

                    result.AddRange(ocorrenciasEvento);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns false when no communication list was supplied; otherwise returns true if any
        /// communication has the LimiteDependenteIR bit set.
        /// </summary>
        protected override bool InternalProcessamentoAtivado()
        {
            if (this.comunicadoVencimentos != null)
            {
                return this.comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.LimiteDependenteIR));
            }

            return false;
        }


    }
}
