/*
 * Builds notices for upcoming severance payments. It runs only when some communication carries the
 * RescisaoPagamento flag. For each such communication and each employee, it loads the employee's
 * AvisoPrevio records. It produces an occurrence, dated by the payment date, for each record where
 * today lies between the payment date minus the communication's Dias and the payment date.
 */
using System.Collections.Generic;
using System.Linq;
using FPService.Dominio.Ocorrencias;
using WK;
using WK.Extensions;
using WK.Radar;
using WK.Radar.Folha.Data;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Objetos.Avisos;
using WK.Radar.Objetos.Avisos.Processadores;

namespace FPService.Servicos.Processadores
{
    public class ProcessadorPagamentoRescisao : Processador
    {
        private readonly AvisoPrevioDataService avisoPrevioDataService;

        public ProcessadorPagamentoRescisao(AbreEmpresaResult empresa, IEnumerable<ComunicacaoVencimento> comunicadoVencimentos) : base(empresa, comunicadoVencimentos)

        {
            avisoPrevioDataService = AvisoPrevioDataService.Instance;
        }

        protected override bool InternalProcessamentoAtivado()
        {
            // With no communications there is nothing to notify, so the processor reports itself
            // inactive.
            if (comunicadoVencimentos == null)
            {
                return false;
            }

            return comunicadoVencimentos.Any(x => x.TipoVencimento.HasFlag(TipoVencimento.RescisaoPagamento));
        }

        protected override IEnumerable<OcorrenciaVencimento> InternalProcessar(IEnumerable<Funcionario> funcionarios)
        {
            var ocorrencias = new List<OcorrenciaVencimento>();

            foreach (var comunicado in comunicadoVencimentos.Where(x => x.TipoVencimento.HasFlag(TipoVencimento.RescisaoPagamento)))
            {
                foreach (var funcionario in funcionarios)
                {
                    var avisoPrevioFiltro = new AvisoPrevioFiltro();
                    avisoPrevioFiltro.AdicionaFuncionario(funcionario.Id);

                    // Unlike the ferias processors, this query takes no eSocial environment and
                    // applies no situation filter, so every AvisoPrevio record of the employee is
                    // checked.
                    var ocorrenciasRescisao = avisoPrevioDataService.Busca(empresa, avisoPrevioFiltro)
                        .Where(aviso => DateTimeHelper.Today.EstaEntre((aviso.DataPagamento.SubtractDays(comunicado.Dias)), aviso.DataPagamento))
                        .Select(aviso => new OcorrenciaPagamentoRescisao
                        {
                            CodigoEmpregado = funcionario.Codigo,
                            NomeEmpregado = funcionario.Nome,
                            DepartamentoEmpregado = LeDepartamento(funcionario.IdDepartamento),
                            CargoEmpregado = LeCargo(funcionario.IdCargo),
                            Vencimento = aviso.DataPagamento,
                            IdEmpregado = funcionario.Id,
                            IdFilial = funcionario.IdFilial
                        }).ToList();

                    ocorrencias.AddRange(ocorrenciasRescisao);
                }
            }
            return ocorrencias;
        }
    }
}
