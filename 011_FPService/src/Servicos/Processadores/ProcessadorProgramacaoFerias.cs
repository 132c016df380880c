/*
 * Builds notices for upcoming vacation starts. It is active only when some communication carries
 * the FeriasProgramacao flag. For each such communication and each employee, it loads ferias
 * records in the configured eSocial environment and keeps those in situation Programada,
 * AConfirmar, Confirmada or EmRemarcacao. Each kept record is expanded into its calculations, and
 * one occurrence is emitted per calculation whose MenorInicio falls within that communication's
 * warning window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FPService.Dominio.Ocorrencias;
using WK;
using WK.Extensions;
using WK.Radar;
using WK.Radar.Data;
using WK.Radar.Folha.Data;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Processadores;

namespace FPService.Servicos.Processadores
{
    public class ProcessadorProgramacaoFerias : Processador
    {
        private readonly FeriasDataService feriasDataService;

        public ProcessadorProgramacaoFerias(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos) : base(empresa, comunicadoVencimentos)
        {
            feriasDataService = FeriasDataService.Instance;
        }

        protected override bool InternalProcessamentoAtivado()
        {
            if (comunicadoVencimentos == null)
            {
                return false;
            }
            return comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.FeriasProgramacao));
        }

        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var ocorrencias = new List<OcorrenciaVencimento>();
            // Read once and reused for every employee query.
            var ambiente = PropriedadesRHDataService.Instance.LeWeb(empresa.Empresa).AmbienteeSocial;

            foreach (var comunicado in comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.FeriasProgramacao)))
            {
                Func<CalculoFerias, bool> filtroPorData = null;
                // The window runs from MenorInicio minus comunicado.Dias up to MenorInicio: with
                // Dias = 15 and earliest start S, today must lie between S minus 15 days and S.
                // The lambda is rebuilt for each communication, so it always uses that
                // communication's Dias.
                filtroPorData = calculoFerias => DateTimeHelper.Today.EstaEntre((calculoFerias.MenorInicio.SubtractDays(comunicado.Dias)), calculoFerias.MenorInicio);

                var feriasParaConsiderar = new[] { TipoSituacaoFerias.Programada, TipoSituacaoFerias.AConfirmar, TipoSituacaoFerias.Confirmada, TipoSituacaoFerias.EmRemarcacao };

                foreach (var funcionario in funcionarios)
                {
                    var feriasFiltro = new FeriasFiltro();
                    feriasFiltro.AdicionaFuncionario(funcionario.Id);
                    // This situation filter is the same one ProcessadorFerias uses; records in any
                    // other situation never reach the calculations.
                    foreach (var ferias in feriasDataService.Busca(empresa, ambiente, feriasFiltro).Where(x => x.SituacaoFerias.TipoSituacaoFerias.IsIn(feriasParaConsiderar)))
                    {
                        // One ferias record can produce several occurrences, one per qualifying
                        // calculation. Each carries the record's acquisition and concession
                        // periods plus that calculation's gozo and abono periods.
                        var ocorrenciasFerias = ferias.GetCalculosFerias(false, true).Where(filtroPorData).Select(calculoFerias => new OcorrenciaProgramacaoFerias
                        {
                            CodigoEmpregado = funcionario.Codigo,
                            NomeEmpregado = funcionario.Nome,
                            DepartamentoEmpregado = LeDepartamento(funcionario.IdDepartamento),
                            CargoEmpregado = LeCargo(funcionario.IdCargo),
                            PeriodoAquisitivo = $"{ferias.InicioAquisitivo.ToShortString()} até {ferias.FimAquisitivo.ToShortString()}",
                            PeriodoConcessivo = $"{ferias.InicioConcessao.ToShortString()} até {ferias.TerminoConcessao.ToShortString()}",
                            PeriodoGozo = $"{calculoFerias.DataInicio.ToShortStringEx()} até {calculoFerias.DataTermino.ToShortStringEx()}",
                            PeriodoAbono = $"{calculoFerias.DataInicioAbonoPecuniario.ToShortStringEx()} até {calculoFerias.DataTerminoAbonoPecuniario.ToShortStringEx()}",
                            Vencimento = calculoFerias.MenorInicio,
                            IdEmpregado = funcionario.Id,
                            IdFilial = funcionario.IdFilial
                        }).ToList();

                        // Occurrences accumulate across all communications, and duplicates are not
                        // removed.
                        ocorrencias.AddRange(ocorrenciasFerias);
                    }
                }
            }

            return ocorrencias;
        }
    }
}
