/*
 * Builds vacation-expiry notices for employees. Processing is active only when some communication
 * carries the FeriasVencimento flag. For each such communication and each employee, it fetches the
 * employee's ferias records in the company's configured eSocial environment and keeps those in
 * situation Programada, AConfirmar, Confirmada or EmRemarcacao. A record becomes an occurrence
 * when today falls in the warning window that closes at the end of the concession period.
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
    public class ProcessadorFerias : Processador
    {
        private readonly FeriasDataService feriasDataService;
        public ProcessadorFerias(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos) : base(empresa, comunicadoVencimentos)
        {
            this.feriasDataService = FeriasDataService.Instance;
        }

        protected override bool InternalProcessamentoAtivado()
        {
            // A null communication list disables processing instead of throwing.
            if (this.comunicadoVencimentos == null)
            {
                return false;
            }
            // TipoVencimento is tested as a flag set, so one communication can carry several
            // notice types at once.
            return this.comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.FeriasVencimento));
        }

        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            List<OcorrenciaVencimento> ocorrencias = new List<OcorrenciaVencimento>();
            // The environment is read once from the company's web RH properties and used for every
            // ferias query.
            var ambiente = PropriedadesRHDataService.Instance.LeWeb(this.empresa.Empresa).AmbienteeSocial;

            foreach (var comunicado in comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.FeriasVencimento)))
            {
                var feriasParaConsiderar = new[] { TipoSituacaoFerias.Programada, TipoSituacaoFerias.AConfirmar, TipoSituacaoFerias.Confirmada, TipoSituacaoFerias.EmRemarcacao };

                foreach (var funcionario in funcionarios)
                {
                    var feriasFiltro = new FeriasFiltro();
                    feriasFiltro.AdicionaFuncionario(funcionario.Id);

                    // One query runs per employee per communication. A record that falls inside
                    // the windows of two communications yields two occurrences.
                    var ocorrenciasFerias = this.feriasDataService.Busca(this.empresa, ambiente, feriasFiltro)
                        .Where(x => feriasParaConsiderar.Contains(x.SituacaoFerias.TipoSituacaoFerias))
                        .Where(ferias => DateTimeHelper.Today.EstaEntre((ferias.TerminoConcessao.SubtractDays(comunicado.Dias)), ferias.TerminoConcessao))
                        .Select(ferias => new OcorrenciaFerias
                        {
                            CodigoEmpregado = funcionario.Codigo,
                            NomeEmpregado = funcionario.Nome,
                            DepartamentoEmpregado = LeDepartamento(funcionario.IdDepartamento),
                            CargoEmpregado = LeCargo(funcionario.IdCargo),
                            Saldo = ferias.SituacaoFerias.NumeroDiasSaldo.FormatDecimalToString(2),
                            PeriodoAquisitivo = $"{ferias.InicioAquisitivo.ToShortString()} até {ferias.FimAquisitivo.ToShortString()}",
                            PeriodoConcessivo = $"{ferias.InicioConcessao.ToShortString()} até {ferias.TerminoConcessao.ToShortString()}",
                            Vencimento = ferias.TerminoConcessao,
                            IdEmpregado = funcionario.Id, 
                            IdFilial = funcionario.IdFilial
                        }).ToList();

                    ocorrencias.AddRange(ocorrenciasFerias);
                }
            }
            return ocorrencias;
        }
    }
}
