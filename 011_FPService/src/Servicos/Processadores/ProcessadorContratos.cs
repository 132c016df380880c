/*
 * Raises contract due-date notices for employees. For each communication flagged
 * TipoVencimento.TermenoContrato, every employee with payroll additional information is checked
 * against the end of the experience contract, the end of its extension, or both, depending on that
 * communication's options. InternalProcessamentoAtivado tells whether any such communication
 * exists. InternalProcessar then builds OcorrenciaContrato and OcorrenciaProrrogacaoContrato
 * entries, reading department and cargo names through the inherited LeDepartamento and LeCargo. A
 * single FuncionarioHelper opened on the empresa serves every contract lookup and is disposed once
 * both loops end.
 */
namespace FPService.Servicos.Processadores
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using WK;
    using WK.Extensions;
    using WK.Radar;
    using WK.Radar.Biz.Helpers;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Objetos;
    using WK.Radar.Objetos.Avisos;
    using WK.Radar.Objetos.Avisos.Processadores;
    using WK.Radar.Objetos.ModuloPrincipal;

    using FPService.Dominio.Ocorrencias;

    public class ProcessadorContratos : Processador
    {
        /// <summary>
        /// Passes the company and the communication list to the base Processador; this class keeps
        /// no state of its own.
        /// </summary>
        public ProcessadorContratos(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
            : base(empresa, comunicadoVencimentos)
        {
        }

        /// <summary>
        /// Returns false when no communication list was supplied. Otherwise it returns true if at
        /// least one communication has the TermenoContrato bit set; because HasFlag tests a bit
        /// rather than equality, a communication may carry other flags as well.
        /// </summary>
        protected override bool InternalProcessamentoAtivado()
        {
            if (this.comunicadoVencimentos == null)
            {
                return false;
            }

            return this.comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.TermenoContrato));
        }

        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var result = new List<OcorrenciaVencimento>();

            // Lazy filter using the same flag test as InternalProcessamentoAtivado; the outer loop
            // enumerates it once.
            var comunicados = this.comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.TermenoContrato));

            // The helper is created once for the whole run and disposed by the using block after
            // every communication and employee has been visited.
            using (var funcionarioHelper = new FuncionarioHelper(this.empresa))
            {
                // Communications form the outer loop, so when two communications match, an
                // employee can produce one occurrence per communication, each using that
                // communication's own Dias.
                foreach (var comunicado in comunicados)
                {
                    foreach (var funcionario in funcionarios)
                    {
                        // Employees without payroll additional information are skipped; info
                        // supplies TipoContrato for both kinds of occurrence.
                        var info = funcionario.GetInformacaoAdicional(Modulo.FolhaPagamento) as FuncionarioFolhaInformacaoAdicional;

                        if (info == null)
                        {
                            continue;
                        }

                        // Contract dates are looked up for each employee on every communication
                        // pass, even when neither option flag below is set.
                        var infoContrato = funcionarioHelper.GetInfoContrato(funcionario);

                        // The two option checks are independent, so a communication carrying both
                        // flags can yield a contract notice and an extension notice for the same
                        // employee.
                        if (comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.ContratoExperiencia))
                        {
                            var dataVencimento = infoContrato.DataTerminoContrato;

                            // Notice window: today must fall between the end date minus
                            // comunicado.Dias and the end date itself. For example, with Dias = 10
                            // and a term ending on the 20th, the window runs from the 10th to the
                            // 20th, so a run on the 15th produces an occurrence.
                            if (DateTimeHelper.Today.EstaEntre(dataVencimento.SubtractDays(comunicado.Dias), dataVencimento))
                            {
                                // Dias holds the DiasDiferenca from today to the due date,
                                // converted to int; TerminoContrato and Vencimento both take the
                                // same end date.
                                result.Add(new OcorrenciaContrato()
                                               {
                                                   CodigoEmpregado = funcionario.Codigo,
                                                   NomeEmpregado = funcionario.Nome,
                                                   DepartamentoEmpregado = this.LeDepartamento(funcionario.IdDepartamento),
                                                   CargoEmpregado = this.LeCargo(funcionario.IdCargo),
                                                   Dias = Convert.ToInt32(DateTimeHelper.DiasDiferenca(DateTimeHelper.Today, dataVencimento)),
                                                   TipoContrato = info.TipoContrato,
                                                   TerminoContrato = dataVencimento,
                                                   Vencimento = dataVencimento,
                                                   IdEmpregado = funcionario.Id,
                                                   IdFilial = funcionario.IdFilial
                                               });
                            }
                        }

                        if (comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.ProrrogacaoContratoExperiencia))
                        {
                            // Applies the same window rule as above, but to the extension end date
                            // instead of the original term end.
                            var dataVencimento = infoContrato.DataTerminoProrrogacaoContrato;

                            if (DateTimeHelper.Today.EstaEntre(dataVencimento.SubtractDays(comunicado.Dias), dataVencimento))
                            {
                                result.Add(new OcorrenciaProrrogacaoContrato()
                                               {
                                                   CodigoEmpregado = funcionario.Codigo,
                                                   NomeEmpregado = funcionario.Nome,
                                                   DepartamentoEmpregado = this.LeDepartamento(funcionario.IdDepartamento),
                                                   CargoEmpregado = this.LeCargo(funcionario.IdCargo),
                                                   Dias = Convert.ToInt32(DateTimeHelper.DiasDiferenca(DateTimeHelper.Today, dataVencimento)),
                                                   TipoContrato = info.TipoContrato,
                                                   TerminoContrato = dataVencimento,
                                                   Vencimento = dataVencimento,
                                                   IdEmpregado = funcionario.Id,
                                                   IdFilial = funcionario.IdFilial
                                               });
                            }

                        }
                    }
                }
            }

            // The list is empty when no communication matches, no employee has payroll
            // information, or no date falls inside its window.
            return result;
        }

    }
}
