/*
 * Warns about family-allowance dependents approaching DataDecimoQuartoAniversario. For each
 * communication flagged QuartoAnivesarioDependenteSalarioFamilia, every employee with payroll
 * additional information is scanned. One OcorrenciaDependenteSalarioFamilia is produced per
 * dependent whose date falls within that communication's notice days. InternalProcessamentoAtivado
 * reports whether any matching communication exists.
 */
namespace FPService.Servicos.Processadores
{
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

    internal class ProcessadorDependentesSalarioFamilia : Processador
    {
        public ProcessadorDependentesSalarioFamilia(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
            : base(empresa, comunicadoVencimentos)
        {
        }

        /// <summary>
        /// Returns a flat list across all communications and employees; the list is empty when
        /// nothing qualifies.
        /// </summary>
        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            List<OcorrenciaVencimento> result = new List<OcorrenciaVencimento>();

            // Each matching communication is handled separately with its own Dias, so overlapping
            // communications can report the same dependent more than once.
            foreach (var comunicado in this.comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.QuartoAnivesarioDependenteSalarioFamilia)))
            {
                foreach (var funcionario in funcionarios)
                {
                    // Employees without payroll additional information are skipped because their
                    // dependents cannot be read.
                    var info = funcionario.GetInformacaoAdicional(Modulo.FolhaPagamento) as FuncionarioFolhaInformacaoAdicional;

                    if (info == null)
                    {
                        continue;
                    }

                    // A dependent qualifies when flagged DependenteSalarioFamilia and today falls
                    // between DataDecimoQuartoAniversario minus Dias and that date. For example,
                    // Dias = 15 and a date on the 20th give a window from the 5th to the 20th.
                    // Vencimento is that date, not today.
                    var ocorrenciasEvento =
                        info.GetDependentes()
                        .Where(
                            dependente =>
                                dependente.DependenteSalarioFamilia
                                && DateTimeHelper.Today.EstaEntre(dependente.DataDecimoQuartoAniversario.SubtractDays(comunicado.Dias), dependente.DataDecimoQuartoAniversario))
                        .Select(
                            dependente =>
                            new OcorrenciaDependenteSalarioFamilia()
                                {
                                    CodigoEmpregado = funcionario.Codigo,
                                    NomeEmpregado = funcionario.Nome,
                                    DepartamentoEmpregado = this.LeDepartamento(funcionario.IdDepartamento),
                                    CargoEmpregado = this.LeCargo(funcionario.IdCargo),
                                    Dependente = dependente,
                                    Vencimento = dependente.DataDecimoQuartoAniversario,
                                    IdEmpregado = funcionario.Id,
                                    IdFilial = funcionario.IdFilial
                                })
                        .ToList();

                    result.AddRange(ocorrenciasEvento);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns false when no communication list was supplied; otherwise returns true if any
        /// communication has the QuartoAnivesarioDependenteSalarioFamilia bit set.
        /// </summary>
        protected override bool InternalProcessamentoAtivado()
        {
            if (this.comunicadoVencimentos != null)
            {
                return this.comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.QuartoAnivesarioDependenteSalarioFamilia));
            }

            return false;
        }
    }
}
