/*
 * Builds hour-bank expiry warnings. The processor is active when at least one notice setting
 * carries the BancoDeHoras flag. For each employee it follows IdSindicato to the union and then to
 * the union's current collective agreement. From there it takes the first hour-bank clause that
 * applies today, then the bank that clause names. It computes that bank's current settlement
 * period and adds one occurrence for each flagged setting whose Dias-long window before the period
 * end contains today. An employee with any missing link is skipped. With no banks or no employee
 * unions, the result is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WK;
using WK.Extensions;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Processadores;
using WK.Helpers;
using PNService.Ocorrencias;

namespace PNService.Processadores
{
    public class ProcessadorBancoHoras : Processador
    {

        public ProcessadorBancoHoras(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos) : base(empresa, comunicadoVencimentos) { }

        protected override bool InternalProcessamentoAtivado()
        {
            // A null settings list counts as inactive instead of throwing.
            return comunicadoVencimentos == null ? false : comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.BancoDeHoras));
        }

        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var ocorrenciasBancoHora = new List<OcorrenciaVencimento>();
            // Deferred query, so the flag filter runs again for each employee reaching the inner
            // loop.
            var comunicadoVencimento = comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.BancoDeHoras));
            IDictionary<ushort, BancoDeHoras> bancosDeHoras;
            using (BancoDeHorasBiz bancoDeHorasBiz = new BancoDeHorasBiz(empresa)) {
                // The business object is disposed right after loading; lookups below use the
                // in-memory dictionary keyed by bank Id.
                bancosDeHoras = bancoDeHorasBiz.Busca().MontaDictionary(x => x.Id);
            }
            if (bancosDeHoras.Count == 0) {
                return ocorrenciasBancoHora;
            }
            IDictionary<ushort, SindicatoEmpregados> sindicatos;
            using (SindicatoBiz biz = new SindicatoBiz(empresa)) {
                sindicatos = biz.Busca(TipoSindicato.Empregados).Cast<SindicatoEmpregados>().ToArray().MontaDictionary(x => x.Id);
            }
            if (sindicatos.Count == 0) {
                return ocorrenciasBancoHora;
            }
            DateTime hoje = DateTimeHelper.Today;
            foreach (var funcionario in funcionarios) {
                SindicatoEmpregados sindicato;
                if (sindicatos.TryGetValue(funcionario.IdSindicato, out sindicato)) {
                    ConvencaoColetiva convencao = sindicato.GetConvencaoColetivaVigente();
                    // A null agreement short-circuits to a null clause, so employees whose union
                    // has no current agreement are skipped.
                    ClausulaBancoDeHoras clausulaBaseLocal = convencao?.GetClausulasBancoDeHoras(empresa, funcionario, hoje).FirstOrDefault();
                    if (!(clausulaBaseLocal == null)) {
                        BancoDeHoras bancoHoras;
                        if (bancosDeHoras.TryGetValue(clausulaBaseLocal.IdBancoDeHoras, out bancoHoras)) {
                            DateTime inicioPeriodoDeApuracao;
                            DateTime fimPeriodoDeApuracao;
                            // The period is computed for today and the employee's dismissal date.
                            bancoHoras.CalculaPeriodo(hoje, funcionario.DataDemissao, out inicioPeriodoDeApuracao, out fimPeriodoDeApuracao);
                            foreach (var item in comunicadoVencimento) {
                                // Example: period ends on the 31st and Dias is 5, so the window
                                // runs from the 26th to the 31st; overlapping settings add one
                                // occurrence each for the same employee.
                                if (hoje.EstaEntre(fimPeriodoDeApuracao.SubtractDays((int)item.Dias), fimPeriodoDeApuracao)) {
                                    ocorrenciasBancoHora.Add(new OcorrenciaBancoHoras() {
                                        CodigoEmpregado = funcionario.Codigo,
                                        NomeEmpregado = funcionario.Nome,
                                        IdEmpregado = funcionario.Id,
                                        IdFilial = funcionario.IdFilial,
                                        DepartamentoEmpregado = LeDepartamento(funcionario.IdDepartamento),
                                        CargoEmpregado = LeCargo(funcionario.IdCargo),
                                        DescricaoBancoHoras = bancoHoras.Descricao,
                                        Vencimento = fimPeriodoDeApuracao
                                    });
                                }
                            }
                        }
                    }
                }
            }
            return ocorrenciasBancoHora;
        }
    }
}
