/*
 * Reminds employees about family-allowance documents their dependents must present, for
 * communications flagged DependenteSalarioFamilia. The VacinacaoSalarioFamilia option yields
 * vaccination-card notices due on November 30. The FrequenciaEscolarSalarioFamilia option yields
 * school-attendance report notices due on May 31 or November 30. Both due dates are built from the
 * current year once per run and shared by every communication and employee.
 * HojeDeveVerificarVencimentoFrequenciaEscolar picks which school-attendance date, if any, lies
 * close ahead of today.
 */
namespace FPService.Servicos.Processadores
{
    using System;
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

    public class ProcessadorDocumentosSalarioFamilia : Processador
    {
        public ProcessadorDocumentosSalarioFamilia(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
            : base(empresa, comunicadoVencimentos)
        {
        }

        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var result = new List<OcorrenciaVencimento>();

            // Fixed due dates for the current year; in December today is already past both dates,
            // so neither window contains it.
            var ultimoDiaNovembro = new DateTime(DateTimeHelper.Today.Year, 11, 30);
            var ultimoDiaMaio = new DateTime(DateTimeHelper.Today.Year, 5, 31);

            // Each matching communication is processed on its own, with its own Dias and options.
            foreach (var comunicado in this.comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.DependenteSalarioFamilia)))
            {
                foreach (var funcionario in funcionarios)
                {
                    // Employees without payroll additional information are skipped for both
                    // document kinds.
                    var info = funcionario.GetInformacaoAdicional(Modulo.FolhaPagamento) as FuncionarioFolhaInformacaoAdicional;

                    if (info == null)
                    {
                        continue;
                    }

                    // The vaccination and school-attendance checks are independent, so a
                    // communication with both options can add both kinds of notice for one
                    // dependent.
                    if (comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.VacinacaoSalarioFamilia))
                    {
                        // Vaccination notices always fall due on November 30 of the current year.
                        DateTime vencimento = ultimoDiaNovembro;
                        

                        var ocorrenciasEvento =
                            info.GetDependentes()
                                .Where(
                                    dependente =>
                                        {
                                            // Only family-allowance dependents whose
                                            // DataSeisAnosEOnzeMeses is today or later are
                                            // considered.
                                            if (dependente.DependenteSalarioFamilia
                                                && dependente.DataSeisAnosEOnzeMeses >= DateTimeHelper.Today)
                                            {
                                                // A vaccination already recorded in the current year
                                                // removes the dependent from the notice.
                                                if (dependente.DataUltimaVacinacao.Year < DateTimeHelper.Today.Year)
                                                {
                                                    // The window depends only on the due date and Dias,
                                                    // not on the dependent. For example, Dias = 15 gives
                                                    // November 15 to November 30; outside that window no
                                                    // dependent qualifies.
                                                    return DateTimeHelper.Today.EstaEntre(vencimento.SubtractDays(comunicado.Dias), vencimento);
                                                }
                                            }

                                            return false;
                                        })
                                .Select(
                                    dependente =>
                                    new OcorrenciaVacinacaoSalarioFamilia()
                                        {
                                            CodigoEmpregado = funcionario.Codigo,
                                            NomeEmpregado = funcionario.Nome,
                                            DepartamentoEmpregado = this.LeDepartamento(funcionario.IdDepartamento),
                                            CargoEmpregado = this.LeCargo(funcionario.IdCargo),
                                            Dependente = dependente,
                                            IdEmpregado = funcionario.Id,
                                            Vencimento = vencimento,
                                            TipoDocumentoSalarioFamilia = TipoDocumentoSalarioFamilia.CarteiraVacinacao,
                                            IdFilial = funcionario.IdFilial
                                        })
                                .ToList();

                        result.AddRange(ocorrenciasEvento);
                    }


                    // Unlike vaccination, the school-attendance due date is chosen per
                    // communication, because each communication's Dias sets its own windows.
                    if (comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.FrequenciaEscolarSalarioFamilia))
                    {
                        DateTime dataVencimento;

                        // When this returns false, dataVencimento is DateTime.MinValue and the
                        // employee gets no school-attendance notice for this communication.
                        if (this.HojeDeveVerificarVencimentoFrequenciaEscolar(comunicado.Dias, ultimoDiaMaio, ultimoDiaNovembro, out dataVencimento))
                        {
                            // A dependent qualifies when it is flagged DependenteSalarioFamilia,
                            // today lies between DataSeisAnosEOnzeMeses and
                            // DataDecimoQuartoAniversario, and no schooling history entry has a
                            // DataRegistro that DateTimeHelper.MesmoMesAno pairs with the due
                            // date. This means a report registered in the due month suppresses the
                            // notice.
                            var ocorrenciasEvento =
                                info.GetDependentes()
                                    .Where(
                                        dependente =>
                                        dependente.DependenteSalarioFamilia
                                        && DateTimeHelper.Today.EstaEntre(
                                            dependente.DataSeisAnosEOnzeMeses,
                                            dependente.DataDecimoQuartoAniversario)
                                        && !dependente.GetEscolaridades().GetHistoricos().Any(
                                            x => DateTimeHelper.MesmoMesAno(new[] { x.DataRegistro, dataVencimento })))
                                    .Select(
                                        dependente =>
                                        new OcorrenciaFrequenciaEscolarSalarioFamilia()
                                            {
                                                CodigoEmpregado = funcionario.Codigo,
                                                NomeEmpregado = funcionario.Nome,
                                                DepartamentoEmpregado = this.LeDepartamento(funcionario.IdDepartamento),
                                                CargoEmpregado = this.LeCargo(funcionario.IdCargo),
                                                Dependente = dependente,
                                                IdEmpregado = funcionario.Id,
                                                Vencimento = dataVencimento,
                                                TipoDocumentoSalarioFamilia = TipoDocumentoSalarioFamilia.RelatorioFrequenciaEscolar,
                                                IdFilial = funcionario.IdFilial
                                            })
                                    .ToList();

                            result.AddRange(ocorrenciasEvento);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Retorna verdadeiro caso hoje seja dias dias antes do vencimento
        /// </summary>
        /// <param name="dias">Dias de antecedencia do comunicado</param>
        /// <param name="ultimoDiaMaio">Ultimo dia de Maio</param>
        /// <param name="ultimoDiaNovembro">Ultimo dia de novembro</param>
        /// <param name="dataVencimento">Data de vencimento</param>
        /// <returns>Verdadeirpo caso deve verificar o processamento, false caso contrario.</returns>
        private bool HojeDeveVerificarVencimentoFrequenciaEscolar(int dias, DateTime ultimoDiaMaio, DateTime ultimoDiaNovembro, out DateTime dataVencimento)
        {
            // May is tested first, so if Dias is large enough that today falls in both windows,
            // May 31 is returned.
            if (DateTimeHelper.Today.EstaEntre(ultimoDiaMaio.SubtractDays(dias), ultimoDiaMaio))
            {
                dataVencimento = ultimoDiaMaio;
                return true;
            }

            // For example, with Dias = 20 and today November 15, the May window is missed and the
            // November window runs from November 10 to November 30, so November 30 is returned.
            if (DateTimeHelper.Today.EstaEntre(ultimoDiaNovembro.SubtractDays(dias), ultimoDiaNovembro))
            {
                dataVencimento = ultimoDiaNovembro;
                return true;
            }

            // The out value must be assigned on every path; the caller reads it only when true is
            // returned, so MinValue never becomes a due date.
            dataVencimento = DateTime.MinValue;

            return false;
        }

        /// <summary>
        /// Activation needs a communication that has the family-allowance flag and either the
        /// vaccination option or the school-attendance option.
        /// </summary>
        protected override bool InternalProcessamentoAtivado()
        {
            // A missing communication list disables processing.
            if (this.comunicadoVencimentos != null)
            {
                return
                    this.comunicadoVencimentos.Any(
                        x =>
                        x.TipoVencimento.HasFlag(TipoVencimento.DependenteSalarioFamilia)
                        && (x.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.VacinacaoSalarioFamilia)
                            || x.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.FrequenciaEscolarSalarioFamilia)));
            }

            return false;
        }
    }
}
