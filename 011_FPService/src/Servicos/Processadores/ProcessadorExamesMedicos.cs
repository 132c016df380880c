/*
 * Builds medical-exam expiry occurrences. For each ExamesMedicos comunicado, the chosen
 * TipoOpcaoVencimento flags become an on/off table keyed by TipoAtestadoExame. Then, for each
 * employee, the ASO records are fetched and their exams flattened into one sequence. Exams whose
 * Validade window covers today and whose exam type is switched on become OcorrenciaExames. The two
 * data services are created with the processor and reused across all comunicados and employees.
 */
using System.Collections.Generic;
using System.Linq;
using WK;
using WK.Extensions;
using WK.Radar;
using WK.Radar.Folha.Data;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Processadores;
using FPService.Dominio.Ocorrencias;

namespace FPService.Servicos.Processadores
{
    public class ProcessadorExamesMedicos : Processador
    {
        /// <summary>
        /// The constructor creates this service and the next one once per processor, and every
        /// InternalProcessar call shares them.
        /// </summary>
        private readonly ExameDataService exameDataService;
        private readonly ASODataService asoDataService;

        public ProcessadorExamesMedicos(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
            : base(empresa, comunicadoVencimentos)
        {
            exameDataService = new ExameDataService();
            asoDataService = new ASODataService();
        }

        protected override bool InternalProcessamentoAtivado()
        {
            // A null collection turns processing off before Any would throw on it.
            if (comunicadoVencimentos == null) return false;
            return comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.ExamesMedicos));
        }


        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var ocorrencias = new List<OcorrenciaVencimento>();
            var comunicados = comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.ExamesMedicos));


            // One filter instance is reused throughout. SetFuncionario below points it at each
            // employee before every Busca.
            var filtroAso = new ASOFiltro();

            foreach (var comunicado in comunicados)
            {
                // Turns the comunicado's option flags into the exam types that should be reported.
                // Nenhum is fixed to false, so exams of that type never produce an occurrence.
                var tiposExamesAtestados = new Dictionary<TipoAtestadoExame, bool>
                                               {
                                                   {TipoAtestadoExame.ExamePeriodico, comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.ExamePeriodico)},
                                                   {TipoAtestadoExame.RetornoAoTrabalho, comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.ExameRetornoTrabalho)},
                                                   {TipoAtestadoExame.MudancaDeFuncao, comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.ExameMudancaRisco)},
                                                   {TipoAtestadoExame.IniciaEmpresa, comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.ExameAdmissional)},
                                                   {TipoAtestadoExame.Atestado, comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.Atestado)},
                                                   {TipoAtestadoExame.Nenhum, false}
                                               };

                foreach (var funcionario in funcionarios)
                {
                    filtroAso.SetFuncionario(funcionario.Id);
                    // Busca is called once per employee for every comunicado. The ASO results are
                    // flattened into their individual exams.
                    var asos = asoDataService.Busca(empresa, filtroAso).SelectMany(x => x.Exames); //atestados x assos

                    if (asos.Any())
                    {
                        var funcionario1 = funcionario;
                        // Only exams whose window covers today reach exameDataService.Le, which is
                        // looked up by the exam's Id. The window runs from Validade minus Dias up
                        // to Validade; with Dias 15 and Validade 20 August, it opens on 5 August.
                        // A null exam is dropped before the type table is read.
                        var validades = (from atestado in asos.Where(atestado => DateTimeHelper.Today.EstaEntre(atestado.Validade.SubtractDays(comunicado.Dias), atestado.Validade))
                                         select new { atestado, exame = exameDataService.Le(empresa, atestado.Id) })
                                        .Where(x => x.exame != null && tiposExamesAtestados[x.exame.TipoAtestado])
                                        .Select(x => new OcorrenciaExames
                                                         {
                                                             CodigoEmpregado = funcionario1.Codigo,
                                                             NomeEmpregado = funcionario1.Nome,
                                                             DepartamentoEmpregado = LeDepartamento(funcionario.IdDepartamento),
                                                             CargoEmpregado = LeCargo(funcionario.IdCargo),
                                                             Validade = x.atestado.Validade,
                                                             DescricaoExame = x.exame.Descricao,
                                                             Vencimento = x.atestado.Validade,
                                                             IdEmpregado = funcionario.Id,
                                                             IdFilial = funcionario1.IdFilial
                                                         }).ToList();

                        // Occurrences from all comunicados are added to one list with no duplicate
                        // removal.
                        ocorrencias.AddRange(validades);
                    }
                }
            }
            return ocorrencias;
        }
    }
}
