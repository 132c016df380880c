/*
 * Builds stability-expiry occurrences for the employees handed in by the base Processador. For
 * each comunicado flagged EstabilidadeEmpregado, the code reads each employee's payroll additional
 * info and takes its estabilidades. Each stability whose FinalPeriodo window covers today becomes
 * an OcorrenciaEstabilidade. InternalProcessamentoAtivado gates the run with the same flag test.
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
using WK.Radar.Data;
using FPService.Dominio.Ocorrencias;


namespace FPService.Servicos.Processadores
{
    public class ProcessadorEstabilidades : Processador
    {
        public ProcessadorEstabilidades(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
            : base(empresa, comunicadoVencimentos)
        {
        }

        /// <summary>
        /// Method responsável pela geração de ocorrência para os funcionários. O mesmo método é utilizado pelo processador de vencimentos e 
        /// lista de tarefas
        /// </summary>
        /// <param name="funcionarios">Coleção de funcionários</param>
        /// <returns>Coleção de ocorrências de acordo com a proximidade de data de vencimento</returns>
        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var ocorrencias = new List<OcorrenciaVencimento>();
            // Each matching comunicado is handled on its own with its own Dias, and nothing
            // removes duplicates, so two such comunicados whose windows both cover today add the
            // same stability twice.
            foreach (var comunicado in comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.EstabilidadeEmpregado)))
            {
                foreach (var func in funcionarios)
                {
                    // Employees with no folha additional info, or with info of another type, give
                    // null from the as cast and are skipped.
                    var infoAdicional = func.GetInformacaoAdicional(Modulo.FolhaPagamento) as FuncionarioFolhaInformacaoAdicional;
                    if (infoAdicional != null)
                    {
                        var funcionario = func;
                        // The window runs from FinalPeriodo minus comunicado.Dias up to
                        // FinalPeriodo and is tested with EstaEntre. With Dias 30 and FinalPeriodo
                        // 30 June, the window opens on 31 May. ToList runs the query here, so the
                        // Le* lookups run once for each matching stability.
                        var validades = (from estabilidade in infoAdicional.GetEstabilidades()
                                         where DateTimeHelper.Today.EstaEntre(estabilidade.FinalPeriodo.SubtractDays(comunicado.Dias), estabilidade.FinalPeriodo)
                                         select new OcorrenciaEstabilidade
                                                    {
                                                        CodigoEmpregado = funcionario.Codigo,
                                                        NomeEmpregado = funcionario.Nome,
                                                        DepartamentoEmpregado = LeDepartamento(funcionario.IdDepartamento),
                                                        CargoEmpregado = LeCargo(funcionario.IdCargo),
                                                        InicioPeriodo = estabilidade.InicioPeriodo,
                                                        TerminoPeriodo = estabilidade.FinalPeriodo,
                                                        Estabilidade = LeEstabilidade(estabilidade.Codigo),
                                                        IdEmpregado = funcionario.Id,
                                                        Vencimento = estabilidade.FinalPeriodo,
                                                        IdFilial = funcionario.IdFilial
                                                    }).ToList();
                        // Results from every comunicado and employee build up in one list.
                        ocorrencias.AddRange(validades);
                    }
                }
            }
            return ocorrencias;
        }

        protected override bool InternalProcessamentoAtivado()
        {
            // A null comunicado collection turns the processor off. Otherwise at least one
            // EstabilidadeEmpregado comunicado is needed.
            return comunicadoVencimentos != null && comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.EstabilidadeEmpregado));
        }
    }
}
