/*
 * Warns about differentiated-overtime rules whose validity is about to end. It loads the overtime
 * rules once and, for each employee, finds the first rule that applies to them today. It adds an
 * occurrence for each overtime communication whose warning window contains today, counted back
 * Dias days from the rule's validity end. Department and position names are looked up only for
 * occurrences that are added.
 */
using System.Collections.Generic;
using System.Linq;
using WK;
using WK.Extensions;
using WK.Radar;
using WK.Radar.Biz;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Processadores;
using WK.Radar.Ponto.Biz;
using WK.Radar.Ponto.Objetos;
using PNService.Ocorrencias;

namespace PNService.Processadores
{
    public class ProcessadorVigenciaHE : Processador
    {
        public ProcessadorVigenciaHE(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos)
            : base(empresa, comunicadoVencimentos)
        {
        }

        protected override bool InternalProcessamentoAtivado()
        {
            if (comunicadoVencimentos == null)
                return false;

            return comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.HoraExtraDiferenciada));
        }

        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var retorno = new List<OcorrenciaVencimento>();
            var comunicacoes = comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.HoraExtraDiferenciada));

            Excedente[] excedentes;

            // ToArray inside the using finishes reading the rules before the biz is disposed. With
            // no rules, the method returns the empty list before touching any employee.
            using (var pontoBiz = new ExcedenteBiz(empresa))
            {
                excedentes = pontoBiz.Busca().ToArray();
            }

            if (excedentes == null || ! excedentes.Any())
                return retorno;

            var hoje = DateTimeHelper.Today;

            foreach (var funcionario in funcionarios)
            {
                // Only the first rule that applies is used, and any further matching rules for the
                // same employee are never checked.
                var excedente = excedentes.FirstOrDefault(x => x.IncidenciasExcedente.IncideSobre(funcionario, hoje));

                if (excedente != null)
                {
                    foreach (var comunicacao in comunicacoes)
                    {
                        // With Dias 10 and a validity ending on the 30th, the window starts on the
                        // 20th, so a today of the 25th qualifies and a today of the 5th does not.
                        // The validity end becomes the due date.
                        if (hoje.EstaEntre(excedente.TerminoVigencia.DataFinal.SubtractDays((int)comunicacao.Dias), excedente.TerminoVigencia.DataFinal))
                        {
                            retorno.Add(new OcorrenciaVigenciaHE
                            {
                                CodigoEmpregado = funcionario.Codigo,
                                NomeEmpregado = funcionario.Nome,
                                IdEmpregado = funcionario.Id,
                                IdFilial = funcionario.IdFilial,
                                DepartamentoEmpregado = LeDepartamento(funcionario.IdDepartamento),
                                CargoEmpregado = LeCargo(funcionario.IdCargo),
                                DescricaoHEDiferenciada = excedente.Descricao,
                                Vencimento = excedente.TerminoVigencia.DataFinal
                            });
                        }
                    }
                }
            }

            return retorno;
        }
    }
}
