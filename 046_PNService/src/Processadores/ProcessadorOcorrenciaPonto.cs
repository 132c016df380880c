/*
 * Finds each employee day in the current month's apurations that is flagged with the
 * unidentified-punches situation. It turns such a day into a time-clock occurrence when today
 * falls inside a communication's warning window before the calculation's FinalPonto. Control runs
 * from the apuration groups, each tied to a calculation, down to each employee and each flagged
 * day. For every flagged day it reloads the employee, reads that day's schedule and fetches the
 * punches inside the schedule's punch period. Days whose calculation, employee or schedule cannot
 * be read are skipped silently.
 */
using System.Collections.Generic;
using System.Linq;
using WK;
using WK.Extensions;
using WK.Objetos;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Processadores;
using WK.Radar.Ponto.Biz;
using WK.Radar.Ponto.Objetos;
using WK.Radar.Ponto.Data;
using PNService.Ocorrencias;

namespace PNService.Processadores
{
    public class ProcessadorOcorrenciaPonto : Processador
    {
        public ProcessadorOcorrenciaPonto(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
            : base(empresa, comunicadoVencimentos)
        {
        }

        protected override bool InternalProcessamentoAtivado()
        {
            // With no communication list the processor reports itself inactive instead of failing
            // inside Any.
            if (comunicadoVencimentos == null)
                return false;

            return comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.OcorrenciaPonto));
        }

        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var retorno = new List<OcorrenciaVencimento>();
            // Only communications with the OcorrenciaPonto flag count here, and the others belong
            // to other processors. The query is lazy and is re-evaluated each time the inner loop
            // runs.
            var comunicacoes = comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.OcorrenciaPonto));
           
            var competencia = new MesAno(DateTimeHelper.Today);

            #region Bizs
            var apuracaoBiz = new ApuracaoBiz(empresa);
            var marcacaoBiz = new MarcacaoBiz(empresa);
            var buscaInfoApuracaoBiz = new BuscaInfoApuracaoBiz(empresa);
            var funcionarioBiz = new FuncionarioBiz(empresa);
            var calculoBiz = new CalculoBiz(empresa);
            #endregion

            // Both ends of the filter use the month and year of today, so only the current month's
            // apurations are searched.
            var filtro = new ApuracaoFiltro();
            filtro.CompetenciaInicial = new Competencia(competencia.Mes, competencia.Ano);
            filtro.CompetenciaFinal = new Competencia(competencia.Mes, competencia.Ano);
            // Restricts the search to the employees the caller passed in.
            filtro.Funcionarios.AddRange(funcionarios.Select(x => x.Id));

            var apuracoes = apuracaoBiz.Busca(filtro);

            foreach (var funcionariosApurados in apuracoes)
            {
                // The calculation's FinalPonto serves as the due date, so a group whose
                // calculation cannot be read is skipped entirely.
                var calculo = calculoBiz.Le(funcionariosApurados.IdCalculo);
                if (calculo == null)
                    continue;

                foreach (var funcionarioApurado in funcionariosApurados)
                {
                    // The configured situation id for unidentified punches is what marks a day as
                    // flagged, and it is read again for every employee.
                    var propriedadesPonto = apuracaoBiz.LePropriedadesPonto();
                    var situacaoAtualizarMarcacoes = new SituacaoApurada { IdSituacao = propriedadesPonto.IdSituacaoMarcacoesNaoIdentificadas };

                    var diasApuradosComErro = new List<DiaApurado>();
                    // Collects the days whose situations include that id. An employee with no such
                    // day produces nothing.
                    foreach (var diaApurado in funcionarioApurado.DiasApurados)
                    {
                        foreach (var situacaoApurada in diaApurado.SituacoesApuradas)
                        {
                            if (situacaoApurada.IdSituacao == situacaoAtualizarMarcacoes.IdSituacao)
                                diasApuradosComErro.Add(diaApurado);
                        }
                    }

                    if (diasApuradosComErro.Count > 0)
                    {
                        foreach (var diaApuradoComErro in diasApuradosComErro)
                        {
                            var marcacoesApuradas = new List<string>();
                            // The employee record is read for each flagged day to supply the code,
                            // name and email addresses.
                            var funcionario = funcionarioBiz.Le(funcionarioApurado.IdFuncionario);
                            if (funcionario == null)
                                continue;

                            // The schedule applied on that day gives the expected times and the
                            // start and end of the window in which its punches are searched.
                            var horarioApuracao = buscaInfoApuracaoBiz.GetHorarioApuracao(funcionario, diaApuradoComErro.Data);
                            if (horarioApuracao == null)
                                continue;

                            var filtroMarcacoes = new MarcacaoFiltro();
                            filtroMarcacoes.AdicionaFuncionario(funcionarioApurado.IdFuncionario);
                            filtroMarcacoes.DataHoraInicial = horarioApuracao.InicioPeriodoMarcacoes;
                            filtroMarcacoes.DataHoraFinal = horarioApuracao.FimPeriodoMarcacoes;
                            var marcacoes = marcacaoBiz.Busca(filtroMarcacoes);

                            foreach (var marcacao in marcacoes)
                            {
                                // Each punch's timestamp is reduced to hours and minutes, and the
                                // strings are later joined with spaces.
                                var data = new Hora(marcacao.Data);
                                marcacoesApuradas.Add(data.ToStringHorasMinutos());
                            }

                            // One occurrence is added for each matching communication whose window
                            // contains today, all with the same content.
                            foreach (var comunicacao in comunicacoes)
                            {
                                // Today's date is tested against a window that starts Dias days
                                // before the calculation's FinalPonto and ends at FinalPonto,
                                // so the notice is issued only within Dias days of the due date.
                                if (DateTimeHelper.Today.EstaEntre(calculo.FinalPonto.SubtractDays((int)comunicacao.Dias), calculo.FinalPonto))
                                {
                                    // HorarioPrevisto lists the schedule's start, break out, break
                                    // return and end in that order. The due date is the
                                    // calculation's FinalPonto, not the flagged day.
                                    var ocorrencia = new OcorrenciaOcorrenciaPonto()
                                    {
                                        CodigoEmpregado = funcionario.Codigo,
                                        NomeEmpregado = funcionario.Nome,
                                        DataMarcacao = StringHelper.FormatDateTimeToString(diaApuradoComErro.Data),
                                        HorarioPrevisto = string.Format("{0} {1} {2} {3}", horarioApuracao.Horario.HoraInicio.ToStringHorasMinutos(), horarioApuracao.Horario.Saida.ToStringHorasMinutos(), horarioApuracao.Horario.Retorno.ToStringHorasMinutos(), horarioApuracao.Horario.HoraTermino.ToStringHorasMinutos()),
                                        MarcacoesApuradas = string.Join(" ", marcacoesApuradas),
                                        EmailEmpregado = funcionario.Email,
                                        EmailEmpregadoCorporativo = funcionario.EmailCorporativo,
                                        IdEmpregado = funcionario.Id,
                                        Vencimento = calculo.FinalPonto
                                    };

                                    retorno.Add(ocorrencia);
                                }
                            }
                        }
                    }
                }
            }

            return retorno;
        }
    }
}
