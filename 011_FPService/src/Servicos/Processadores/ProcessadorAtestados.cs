/*
 * Builds due-date occurrences for employees' occupational health certificates. For each notice
 * configured for certificates, it turns the notice's option flags into the certificate types it
 * covers. It then loads every employee's certificates and keeps those of a covered type whose
 * validity ends within the notice's day window. Results of all notices are concatenated, so one
 * certificate can appear once per matching notice.
 */
using System.Collections.Generic;
using System.Linq;

using WK;
using WK.Extensions;
using WK.Radar;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Processadores;
using WK.Radar.Folha.Data;
using WK.Radar.Folha.Objetos;
using FPService.Dominio.Ocorrencias;

namespace FPService.Servicos.Processadores
{
    public class ProcessadorAtestados :Processador
    {
        readonly ASODataService asoDataService;

        public ProcessadorAtestados(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos) : base(empresa, comunicadoVencimentos)
        {
            asoDataService = new ASODataService();
        }

        protected override bool InternalProcessamentoAtivado()
        {
            // A null notice list disables processing. Otherwise it needs at least one notice
            // carrying the certificate flag.
            if (comunicadoVencimentos == null)
                return false;
            
            else
                return comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.Atestados));
        }

        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var ret = new List<OcorrenciaVencimento>();

            var comunicados = comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.Atestados));
            // A single filter is reused, and each employee's id is set on it before that
            // employee's query.
            var filtro = new ASOFiltro();

            foreach (var comunicado in comunicados)
            {
                // Looks up by certificate type whether this notice covers it. Outro is always
                // excluded, and each certificate's type is read from this dictionary.
                var tiposExamesAtestados = new Dictionary<TipoAtestadoExame, bool>()
                {
                    { TipoAtestadoExame.Admissional, comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.Admissional) },
                    { TipoAtestadoExame.DemissionalVigiaNoturno, comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.DemissionalVigiaNoturno) },
                    { TipoAtestadoExame.ExamePeriodico, comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.Periodico) },
                    { TipoAtestadoExame.RetornoAoTrabalho, comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.RetornoTrabalho) },
                    { TipoAtestadoExame.MudancaDeFuncao, comunicado.TipoOpcaoVencimentos.HasFlag(TipoOpcaoVencimento.MudancaFuncao) },
                    { TipoAtestadoExame.Outro, false },
                };

                foreach (var funcionario in funcionarios)
                {
                    filtro.SetFuncionario(funcionario.Id);
                    // Queries once per employee for each notice, so the number of queries is
                    // notices times employees.
                    var atestados = asoDataService.Busca(empresa, filtro).ToArray();

                    if (atestados.Any())
                    {
                        // Today must lie between validity minus Dias and validity. For example,
                        // Dias 30 and validity on 31 March makes the window start on 1 March, and
                        // once validity has passed the certificate no longer matches.
                        var atestadosVencendoEm = atestados.Where(atestado => DateTimeHelper.Today.EstaEntre(atestado.Validade.SubtractDays(comunicado.Dias), atestado.Validade) && tiposExamesAtestados[atestado.Tipo]).ToList(); //Filtra os atestados que o vencimento for dentro da quantidade determinada dias

                        var atestadosVencendo = from atestado in atestadosVencendoEm
                            select new OcorrenciaAtestado()
                            {
                                // Validity fills both Validade and Vencimento, and department and
                                // position are read again for each certificate kept.
                                CodigoEmpregado = funcionario.Codigo,
                                NomeEmpregado = funcionario.Nome,
                                DepartamentoEmpregado = LeDepartamento(funcionario.IdDepartamento),
                                CargoEmpregado = LeCargo(funcionario.IdCargo),
                                DataRealizada = atestado.Data,
                                TipoAtestado = atestado.Tipo,
                                Validade = atestado.Validade,
                                Vencimento = atestado.Validade,
                                IdEmpregado = funcionario.Id,
                                IdFilial = funcionario.IdFilial
                            };

                        ret.AddRange(atestadosVencendo);
                    }
                }
            }
            return ret;
        }

    }
}
